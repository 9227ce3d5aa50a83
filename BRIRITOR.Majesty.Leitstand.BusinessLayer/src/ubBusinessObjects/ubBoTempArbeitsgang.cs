/*
 * Holds the quantity and time figures of one operation entry keyed by Betaufnr and Arbposnr,
 * together with its Zustand. IstIstArbgang classifies that Zustand: it returns true for eight
 * listed states and false for any other member of ubEnumArbgangZustand.
 */
using System;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// 27.04.18 - Wird benötigt um die Zuordnung zwischen Log-Arbeitsgängen und BS-Arbeitsgängen sicherzustellen
    /// </summary>
    [Serializable]
    public class ubBoTempArbeitsgang : ubBoBase
    {
        #region Properties

        public double Afomenge { get; set; }

        public int Arbposnr { get; set; }

        public double Ausschuss { get; set; }

        public int Betaufnr { get; set; }

        public double Gutmenge { get; set; }

        public double IstStueckzeit { get; set; }

        public double MdeMenge { get; set; }

        public double Menge { get; set; }

        public double Restmenge { get; set; }

        public ubEnumerations.ubEnumArbgangZustand Zustand { get; set; }

        #endregion Properties

        #region Methods

        public bool IstIstArbgang()
        {
            bool returnValue = false;

            // Each listed case sets true and breaks, and values not listed keep the initial false;
            // for example, RuestenRuht yields true, while any state missing from these eight cases
            // yields false.
            switch (Zustand)
            {
                case ubEnumerations.ubEnumArbgangZustand.Ruesten:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.Stoerung:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.RuestenRuht:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.RuestenBeendet:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.Produzieren:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.ProduzierenUnterbrochen:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.ProduzierenRuht:
                    returnValue = true;
                    break;
                case ubEnumerations.ubEnumArbgangZustand.FertigenBeendet:
                    returnValue = true;
                    break;
            }

            return returnValue;
        }

        #endregion Methods
    }
}
