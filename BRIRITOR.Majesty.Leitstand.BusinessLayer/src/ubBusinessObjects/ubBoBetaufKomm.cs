/*
 * Ties an ubBoAufpo Auftrag to a Betauf number given at construction, and reports in TerminVerzug
 * how many days that Betauf ends after the Auftrag's delivery date. The Betauf is looked up again
 * in DataStoreManager.BetaufList on every read, so the value follows the current list contents.
 */
using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBetaufKomm : ubBoBase
    {
        #region Public Constructors

        public ubBoBetaufKomm(Int64 xBetaufnr)
        {
            RefBetaufnr = xBetaufnr;
        }

        #endregion Public Constructors

        #region Public Properties

        public ubBoAufpo Auftrag
        {
            get { return _Auftrag; }
            set
            {
                _Auftrag = value;
            }
        }

        public bool isHauptBAKomm
        {
            get { return _IsHauptBaKomm; }
            set { _IsHauptBaKomm = value; }
        }

        public int TerminVerzug
        {
            get
            {
                ubBoBetauf Betauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == RefBetaufnr);
                // No Betauf with RefBetaufnr in the list gives 0 rather than an error.
                if (Betauf == null)
                {
                    return 0;
                }

                // A MinValue LieferDatum counts as no date and gives 0. Auftrag must already be
                // set, because it is dereferenced here.
                if (Auftrag.LieferDatum == DateTime.MinValue)
                {
                    return 0;
                }

                // Only the date parts are compared, so the result is whole days. For example,
                // EndeDat on the 12th and LieferDatum on the 10th give 2, and an end two days
                // early gives -2.
                return int.Parse(Math.Round((Betauf.EndeDat.Date - Auftrag.LieferDatum.Date).TotalDays, 0).ToString());
            }
        }

        #endregion Public Properties

        #region Public Fields

        public Int64 RefBetaufnr;

        #endregion Public Fields

        #region Private Fields

        private ubBoAufpo _Auftrag;

        private bool _IsHauptBaKomm;

        #endregion Private Fields
    }
}
