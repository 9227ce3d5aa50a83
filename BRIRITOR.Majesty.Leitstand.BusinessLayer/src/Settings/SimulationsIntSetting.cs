/*
 * Holds a set of serializable layout values: splitter distances, panel hide flags, view-scale
 * flags, per-scale time distances and a list of summary priorities. The splitter getters treat
 * zero or a negative number as unset and store a fixed default on first read, so a new or
 * deserialized instance gives usable sizes without any setup. The priority list is built lazily
 * from every value of ubEnumSimulationsZusammenfassungsArten and is handed out sorted by
 * Prioritaet on every read. No getter depends on another, so properties can be read or written in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    [Serializable]
    /// <summary>
    /// Klasse mit den Einstellungen des Simulationsformulars
    /// </summary>
    public class SimulationsIntSetting
    {
        /// <summary>
        /// Stored in whatever order it was set or built; only the getter sorts it.
        /// </summary>
        private List<ubBoSimulationsZusammenfassungsPrioritaeten> _SimulationsZusammenfassungsPrioritaeten;
        /// <summary>
        /// The five splitter fields start at 0, which their getters read as unset.
        /// </summary>
        private int _SplitContainerAusgabeAnzeigeKonflikte;
        private int _SplitContainerSimulationFolgeArbeitsgaenge;
        private int _SplitterContainerHaupt;
        private int _SplitterContainerParameterAusgabe;
        private int _SplitterDistanceContainerGrafikUndOptionen;
        public int GrafikAuswahl { get; set; }
        
        public bool HideAusgabe { get; set; }

        public bool HideMaschinenauswahl { get; set; }

        public bool HideSimulationsparameter { get; set; }

        public bool Jahresansicht { get; set; }
        public int MaschinenWidth { get; set; }
        public bool Monatsansicht { get; set; }

        public List<ubBoSimulationsZusammenfassungsPrioritaeten> SimulationsZusammenfassungsPrioritaeten
        {
            get
            {
                if (_SimulationsZusammenfassungsPrioritaeten == null)
                {
                    // Default list: one entry per enum value, numbered from 1 in the order
                    // Enum.GetValues returns them, which is ascending by underlying value; with
                    // three enum values the priorities become 1, 2 and 3.
                    _SimulationsZusammenfassungsPrioritaeten = new List<ubBoSimulationsZusammenfassungsPrioritaeten>();
                    int prioritaet = 1;
                    foreach (ubEnumSimulationsZusammenfassungsArten art in Enum.GetValues(typeof(ubEnumSimulationsZusammenfassungsArten)))
                    {
                        ubBoSimulationsZusammenfassungsPrioritaeten prio = new ubBoSimulationsZusammenfassungsPrioritaeten();
                        prio.Prioritaet = prioritaet;
                        prio.ZusammenfassungsArt = art;
                        _SimulationsZusammenfassungsPrioritaeten.Add(prio);
                        prioritaet++;
                    }
                }
                // Returns a new sorted list on each read, so adding to or removing from the result
                // leaves the stored list unchanged; such changes have to go through the setter.
                return _SimulationsZusammenfassungsPrioritaeten.OrderBy(xF => xF.Prioritaet).ToList();
            }
            set
            {
                // Assigning null makes the next read rebuild the default list.
                _SimulationsZusammenfassungsPrioritaeten = value;
            }
        }

        public int SplitContainerAusgabeAnzeigeKonflikte
        {
            get
            {
                // Zero or negative counts as unset: the default 578 is written back and returned,
                // so a value set to -5 reads back as 578.
                if (_SplitContainerAusgabeAnzeigeKonflikte <= 0)
                {
                    _SplitContainerAusgabeAnzeigeKonflikte = 578;
                }
                return _SplitContainerAusgabeAnzeigeKonflikte;
            }
            set
            {
                _SplitContainerAusgabeAnzeigeKonflikte = value;
            }
        }
        /// <summary>
        /// Same unset rule, with the same default 578.
        /// </summary>
        public int SplitContainerSimulationFolgeArbeitsgaenge
        {
            get
            {
                if (_SplitContainerSimulationFolgeArbeitsgaenge <= 0)
                {
                    _SplitContainerSimulationFolgeArbeitsgaenge = 578;
                }
                return _SplitContainerSimulationFolgeArbeitsgaenge;
            }
            set
            {
                _SplitContainerSimulationFolgeArbeitsgaenge = value;
            }
        }
        /// <summary>
        /// Same unset rule, default 231.
        /// </summary>
        public int SplitterContainerHaupt
        {
            get
            {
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
        /// <summary>
        /// Same unset rule, default 246.
        /// </summary>
        public int SplitterContainerParameterAusgabe
        {
            get
            {
                if (_SplitterContainerParameterAusgabe <= 0)
                {
                    _SplitterContainerParameterAusgabe = 246;
                }
                return _SplitterContainerParameterAusgabe;
            }
            set
            {
                _SplitterContainerParameterAusgabe = value;
            }
        }
        /// <summary>
        /// Entfernung vom linken Splitter im Container - gesetzt über den Schieberegler
        /// </summary>
        public int SplitterDistanceContainerGrafikUndOptionen
        {
            get
            {
                // Same unset rule, default 331.
                if (_SplitterDistanceContainerGrafikUndOptionen <= 0)
                {
                    _SplitterDistanceContainerGrafikUndOptionen = 331;
                }
                return _SplitterDistanceContainerGrafikUndOptionen;
            }
            set
            {
                _SplitterDistanceContainerGrafikUndOptionen = value;
            }
        }

        /// <summary>
        /// Tagesansicht, Wochenansicht, Monatsansicht and Jahresansicht are independent flags; this
        /// class does not keep only one of them set.
        /// </summary>
        public bool Tagesansicht { get; set; }
        /// <summary>
        /// The TimeDistance values have no default and read 0 until set.
        /// </summary>
        public int TimeDistanceJahr { get; set; }
        public int TimeDistanceMonat { get; set; }
        public int TimeDistanceTag { get; set; }
        public int TimeDistanceWoche { get; set; }
        public bool Wochenansicht { get; set; }
    }
}
