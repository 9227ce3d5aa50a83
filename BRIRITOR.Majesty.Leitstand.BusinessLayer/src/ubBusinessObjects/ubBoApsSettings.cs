using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Einstellungen des Advanced Planning Systems (externalSetting.ApsSettings). Die nullbaren
    /// Werte sind ungesetzt, bis der Anwender sie im APS-Dialog einmal festlegt.
    /// </summary>
    [Serializable]
    public class ubBoApsSettings
    {
        /// <summary>
        /// Bei True hat jedes Profil eine eigene APS-Prioliste, sonst gilt eine gemeinsame.
        /// </summary>
        public bool EinstellungenSeparatVerwalten { get; set; }
        public List<ubApsPrioRegel> ApsPrioRegeln { get; set; } = new List<ubApsPrioRegel>();
        public bool ApsPrioListeAlsApsBasisVerwenden { get; set; }
        public bool ApsPrioListeAlsApsBasisVerwendenBeiPoolkostenstellen { get; set; }
        public bool? FreigegebeneArbeitsgaengePriorisieren { get; set; }
        public bool? FreigegebeneBetriebsauftraegePriorisieren { get; set; }
        public bool? FixierungAufheben { get; set; }
        public bool? UeberlappungsfaktorenBeruecksichtigen { get; set; }
        public bool LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden { get; set; }

        /// <summary>
        /// Kostenstellen (auch mit Platzhaltern), die der APS-Lauf nicht einplant.
        /// </summary>
        public List<string> KostenstellenIgnorieren { get; set; } = new List<string>();

        /// <summary>
        /// Höchste Liege- und Wartezeit in Tagen zwischen zwei Arbeitsgängen, bevor die Reihenfolge geändert wird.
        /// </summary>
        public double? MaxLiegeWarteZeit { get; set; }
        public decimal? MaxZulaessigeTerminUnterschreitung { get; set; }

        /// <summary>
        /// Mindestabstand in Minuten zwischen zwei eingeplanten Arbeitsgängen.
        /// </summary>
        public decimal Mindestabstand { get; set; }
        public bool BaWunschterminGleichberechtigtZuKDLiefertermin { get; set; }
        public bool BaWunschterminGleichberechtigtZuKDLieferterminPrio2 { get; set; }
        public bool BaWunschterminGleichberechtigtZuKDLieferterminPrio3 { get; set; }
        public bool BaWunschterminKdLieferterminMixedZone { get; set; }
        public bool LieferterminZugeordneterMaterialbestellungBeruecksichten { get; set; }
        public bool LiegezeitLetzterArbeitsgangTerminieren { get; set; }
        public bool AlternativeRessourcenVerwenden { get; set; }
        public bool FruehereTermineSuchen { get; set; }
        public bool ImmerFruehstMoeglichenStartterminNutzen { get; set; }
        public bool AktiveSpeicherautomatikAuchFuerAPSLaufAktiv { get; set; }
        public bool ShowTerminVeraenderungen { get; set; }
        public bool ReihenfolgeplanungExpanded { get; set; }
    }
}
