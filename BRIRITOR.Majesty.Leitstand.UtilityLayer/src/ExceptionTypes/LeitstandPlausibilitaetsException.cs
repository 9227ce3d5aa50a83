using System;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionTypes
{
    /// <summary>
    /// A move breaks the order of an operation and its predecessor or successor; the message names
    /// both and says the move is undone.
    /// </summary>
    public class LeitstandPlausibilitaetsException : Exception
    {
        public LeitstandPlausibilitaetsException(string xMessage) : base(xMessage)
        {
        }
    }
}
