/*
 * Describes one Kapfarb entry: a KapfarbNummer, a Bezeichnung, an integer FarbCode, a
 * System.Drawing.Color Farbe and an IsForeColor flag, each in a private backing field. FarbCode
 * and Farbe are stored independently, so setting one leaves the other unchanged.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKapfarb : ubBoBase
    {
        #region Public Properties

        public String Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }

        public int FarbCode
        {
            get { return _FarbCode; }
            set { _FarbCode = value; }
        }

        public System.Drawing.Color Farbe
        {
            get { return _Farbe; }
            set { _Farbe = value; }
        }

        public bool IsForeColor
        {
            get { return _IsForeColor; }
            set { _IsForeColor = value; }
        }

        public int KapfarbNummer
        {
            get { return _KapfarbNummer; }
            set { _KapfarbNummer = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private String _Bezeichnung;

        private int _FarbCode;

        private System.Drawing.Color _Farbe;

        private bool _IsForeColor;

        private int _KapfarbNummer;

        #endregion Private Fields
    }
}
