/*
 * Holds serializable display options: three splitter distances, several boolean display flags and
 * the ToleranztageUeberfaellige day count. The splitter getters replace zero or negative values
 * with a fixed default and keep it. The nullable flag AnzeigeNurBAMitOffenenArbeitsgaengen reads
 * as true until it is set otherwise.
 */
using System;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    [Serializable]
    /// <summary>
    /// Klasse mit den Einstellungen des Terminübersichtsformulars
    /// </summary>
    public class TerminuebersichtIntSetting
    {
        private int _SplitContainerArbeitsgaenge;
        private int _SplitContainerKundenKommissionen;
        private int _SplitterContainerHaupt;
        private bool? _AnzeigeNurBAMitOffenenArbeitsgaengen;

        public bool? AnzeigeNurBAMitOffenenArbeitsgaengen
        {
            get
            {
                // Null counts as unset and becomes true, so the getter never yields null despite
                // the nullable type; assigning null gives true again on the next read.
                if (_AnzeigeNurBAMitOffenenArbeitsgaengen == null)
                {
                    _AnzeigeNurBAMitOffenenArbeitsgaengen = true;
                }

                return _AnzeigeNurBAMitOffenenArbeitsgaengen.Value;
            }

            set
            {
                _AnzeigeNurBAMitOffenenArbeitsgaengen = value;
            }
        }

        public int SplitContainerKundenKommissionen
        {
            get
            {
                // Zero or negative is replaced by 150 and stored, so a saved -1 reads back as 150.
                if (_SplitContainerKundenKommissionen <= 0)
                {
                    _SplitContainerKundenKommissionen = 150;
                }
                return _SplitContainerKundenKommissionen;
            }
            set
            {
                _SplitContainerKundenKommissionen = value;
            }
        }

        public int SplitContainerArbeitsgaenge
        {
            get
            {
                if (_SplitContainerArbeitsgaenge <= 0)
                {
                    // Same rule, default 150.
                    _SplitContainerArbeitsgaenge = 150;
                }
                return _SplitContainerArbeitsgaenge;
            }
            set
            {
                _SplitContainerArbeitsgaenge = value;
            }
        }

        public int SplitterContainerHaupt
        {
            get
            {
                // Same rule, default 231.
                if (_SplitterContainerHaupt <= 0)
                {
                    _SplitterContainerHaupt = 231;
                }
                return _SplitterContainerHaupt;
            }
            set
            {
                _SplitterContainerHaupt = value;
            }
        }

        public bool AnzeigeAlleAHArbeitsgaenge { get; set; }

        public bool AnzeigeNurHauptBetriebsauftraege { get; set; }

        /// <summary>
        /// No default: reads 0 until set.
        /// </summary>
        public int ToleranztageUeberfaellige { get; set; }

        public bool AnzeigeNurRealeLiefertermin { get; set; }
    }
}
