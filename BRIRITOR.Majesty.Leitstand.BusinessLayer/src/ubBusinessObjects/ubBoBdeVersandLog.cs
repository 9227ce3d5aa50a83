/*
 * Holds one ubBoBdeVersandLog record with Aufnr, AufPosnr, Arbgangnr, Sollstart, Sollende,
 * quantities and article and Kostst references. Prioritaet, Freigabe and KoststItem set the
 * inherited isDirty flag when an assignment changes their value, and every other property changes
 * without marking it. NettoDurchlaufzeit is read on demand from the ubBoArbeitsgang in
 * DataStoreManager.ArbeitsgangList whose VersandarbeitsgangID points back to this record.
 */
using System;
using System.Linq;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBdeVersandLog : ubBoBase
    {
        #region Properties

        public int Aufnr { get; set; }

        public int AufPosnr { get; set; }

        public string Arbgangnr { get; set; }

        public DateTime Sollstart { get; set; }

        public DateTime Sollende { get; set; }

        public bool KomplettBereitgestellt { get; set; }

        public decimal Ablager { get; set; }

        public ubBoArtikel ArtikelItem { get; set; }

        /// <summary>
        /// A private auto-property used as backing store; writing it directly bypasses the isDirty
        /// check in Prioritaet.
        /// </summary>
        private int _prioritaet { get; set; }

        public int Prioritaet
        {
            get
            {
                return _prioritaet;
            }
            set
            {
                // isDirty is raised only on a real change and never cleared here, so assigning the
                // same number leaves it as it was.
                if (_prioritaet != value)
                {
                    isDirty = true;
                }
                _prioritaet = value;
            }
        }

        private bool _Freigabe;

        public bool Freigabe
        {
            get
            {
                return _Freigabe;
            }
            set
            {
                if (_Freigabe != value)
                {
                    isDirty = true;
                }
                _Freigabe = value;
            }
        }

        private ubBoKostst _koststItem;

        public ubBoKostst KoststItem
        {
            get
            {
                return _koststItem;
            }
            set
            {
                // Compared by reference, so a different ubBoKostst instance with equal content
                // still marks the record dirty, while null replaced by null does not.
                if (!ReferenceEquals(_koststItem, value))
                {
                    isDirty = true;
                }
                _koststItem = value;
            }
        }

        public ubEnumerations.ubEnumArbgangZustand Zustand { get; set; }

        public double NettoDurchlaufzeit
        {
            get
            {
                double nettoDurchlaufzeit = 0;

                // Takes the first ubBoArbeitsgang whose VersandarbeitsgangID equals this ID; with
                // no match the result stays 0.
                ubBoArbeitsgang arbeitsgangItem = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.VersandarbeitsgangID == ID);

                if (arbeitsgangItem != null)
                {
                    nettoDurchlaufzeit = arbeitsgangItem.NettoDurchlaufzeit;
                }


                // Rounded to two decimals; for example, 1.23456 becomes 1.23.
                return Math.Round(nettoDurchlaufzeit, 2);
            }
        }

        public bool EtikettGedruckt { get; set; }

        public decimal Menge { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can set the print date.
        /// </summary>
        public DateTime DruckdatumEtikett { get; internal set; }

        #endregion Properties
    }
}
