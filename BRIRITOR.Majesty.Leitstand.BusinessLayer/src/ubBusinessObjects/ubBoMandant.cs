/*
 * Serializable record of two directory paths, DBFSVerzeichnis and InstallVerzeichnis, stored as
 * given with no checks or normalization.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoMandant : ubBoBase
    {
        #region Felder

        private string _DBFSVerzeichnis;
        private string _installVerzeichnis;

        #endregion Felder

        #region KID

        public string DBFSVerzeichnis
        {
            get { return _DBFSVerzeichnis; }
            set { _DBFSVerzeichnis = value; }
        }

        public string InstallVerzeichnis
        {
            get { return _installVerzeichnis; }
            set { _installVerzeichnis = value; }
        }

        #endregion KID
    }
}
