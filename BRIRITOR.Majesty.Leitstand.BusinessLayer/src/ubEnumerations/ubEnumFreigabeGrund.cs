/*
 * Reason an operation was released. Most reasons come from the state of the preceding operation:
 * finished, producing, setup running or ended, released, or released on the same machine. For a
 * first operation, the reason comes from material and sub-assembly availability instead. Values
 * run from 1 to 13 with no zero member, so an unset field matches none of them. FalscheFreigabe
 * marks a wrong release.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumFreigabeGrund
    {
      
        [Description("Vor-Arbeitsgang erledigt")]
        VorAfoErledigt = 1,
        [Description("Erster Arbeitsgang, Material umgebucht")]
        ErsterArbeitsgangMateriallagerUmgebucht = 2,
        [Description("Erster Arbeitsgang, alle Unterbaugruppen erledigt")]
        ErsterArbeitgangUndAlleUnterbaugruppenErledigt = 3,
        [Description("Vor-Arbeitsgang Produzieren läuft")]
        VorAfoLaeuft = 4,
        [Description("Vor-Arbeitsgang Rüsten beendet")]
        VorAfoRuestenBeendet = 5,
        [Description("Vor-Arbeitsgang Rüsten läuft")]
        VorAfoRuestenLaeuft = 6,
        [Description("Erster Arbeitsgang, keine Unterbaugruppe, Material prüfen")]
        ErsterArbeitsgangKeineUnterbaugruppen = 7,
        [Description("Erster Arbeitsgang, Material verfügbar (prüfen)")]
        ErsterArbeitsgangMaterialVerfuegbar = 8,
        [Description("Vor-Arbeitsgang freigegeben, selbe Maschine")]
        VorAfoFreigegebenSelbeMaschine = 9,
        [Description("Erster aktiv geplanter Arbeitsgang, Material prüfen")]
        ErsterAktiverArbeitsgangMaterialPruefen = 10,
        [Description("Vor-Arbeitsgang freigegeben")]
        VorAfoFreigegeben = 11,
        /// <summary>
        /// Applies when the direct predecessor is done but other predecessors are still open,
        /// unlike VorAfoErledigt.
        /// </summary>
        [Description("Unmittelbarer Vor-Arbeitsgang erledigt, aber es gibt weitere offene Vor-Arbeitsgänge")]
        UnmittelbarerVorAfoErledigtAberWeitereOffenesVorAfos = 12,
        [Description("Falsche Freigabe")]
        FalscheFreigabe = 13
    }
}
