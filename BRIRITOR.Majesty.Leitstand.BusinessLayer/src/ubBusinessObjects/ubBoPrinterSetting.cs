/*
 * Serializable pairing of a printer name with a report name, both plain strings stored without
 * checks.
 */
using System;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoPrinterSetting : ubBoBase
    {
        #region Felder

        private string _PrinterName;
        private string _ReportName;
        #endregion Felder

        #region KID

        public string PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }


        public string ReportName
        {
            get { return _ReportName; }
            set { _ReportName = value; }
        }

        #endregion KID
    }
}
