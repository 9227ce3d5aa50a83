/*
 * Serializable pair of integers linking a Betaufnr to a Betaufnrko. Each is kept in a private
 * backing field with a plain getter and setter, with no checks, and reads 0 until set.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBetaufKo : ubBoBase
    {
        #region Public Properties

        public int Betaufnr
        {
            get { return _Betaufnr; }
            set { _Betaufnr = value; }
        }

        public int Betaufnrko
        {
            get { return _Betaufnrko; }
            set { _Betaufnrko = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private int _Betaufnr;

        private int _Betaufnrko;

        #endregion Private Fields
    }
}
