using System;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionTypes
{
    /// <summary>
    /// A query failed while the Leitstand starts; Program offers to restart.
    /// </summary>
    public class LeitstandLoadDataException : Exception
    {
        public LeitstandLoadDataException(string xMessage) : base(xMessage)
        {
        }
    }

    /// <summary>
    /// A read row holds a value that does not fit its column; the message names column, row and query.
    /// </summary>
    public class LeitstandInvalidDataException : Exception
    {
        public LeitstandInvalidDataException(string xMessage) : base(xMessage)
        {
        }
    }
}
