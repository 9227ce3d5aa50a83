using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Rückgängig und Wiederherstellen von Planungsänderungen über SchedGanttManager.UndoList und RedoList.
    /// Ein Eintrag hält eine Kopie des Arbeitsgangs vor der Änderung; seine GruppenItems werden mit ihm
    /// zurückgesetzt.
    /// </summary>
    public static class UndoRedoManager
    {
        public static ubBoUndoRedoItem UndoRedoItemErzeugen(ubBoArbeitsgang xArbgang)
        {
            return new ubBoUndoRedoItem { HistArbgangItem = xArbgang?.Clone() as ubBoArbeitsgang };
        }

        /// <summary>
        /// Setzt den Arbeitsgang auf den Stand der Kopie: Maschine, Vorgabezeiten, Termine, Freigabe, Fixierung,
        /// Stopp, Zustand und zuletzt den Status, den die Setter davor auf Verschoben stellen.
        /// </summary>
        public static void DoUndoArbgang(ref ubBoArbeitsgang xArbgang, ubBoArbeitsgang xHistArbgang)
        {
            if (xArbgang == null || xHistArbgang == null) return;

            xArbgang.KoststItem = xHistArbgang.KoststItem;
            xArbgang.Ruestzeit = xHistArbgang.Ruestzeit;
            xArbgang.Stueckzeit = xHistArbgang.Stueckzeit;
            xArbgang.Stzeitpro = xHistArbgang.Stzeitpro;
            xArbgang.Kapfaktor = xHistArbgang.Kapfaktor;
            xArbgang.StartTermin = xHistArbgang.StartTermin;
            xArbgang.EndeTermin = xHistArbgang.EndeTermin;
            xArbgang.TerminierungsDetail = xHistArbgang.TerminierungsDetail;
            xArbgang.Freigegeben = xHistArbgang.Freigegeben;
            xArbgang.Fixiert = xHistArbgang.Fixiert;
            xArbgang.Gestoppt = xHistArbgang.Gestoppt;
            xArbgang.Zustand = xHistArbgang.Zustand;
            xArbgang.ArbeitsgangStatus = xHistArbgang.ArbeitsgangStatus;
        }

        public static void UbUndo()
        {
            var xListe = SchedGanttManager.UndoList;
            if (xListe.Count == 0) return;
            var xItem = xListe[xListe.Count - 1];
            xListe.RemoveAt(xListe.Count - 1);
            if (xItem == null) return;

            SchedGanttManager.RedoList.Add(Gegenstueck(xItem));
            Zuruecksetzen(xItem);
            SchedMainManager.RefreshGui();
        }

        public static void UbRedo()
        {
            var xListe = SchedGanttManager.RedoList;
            if (xListe.Count == 0) return;
            var xItem = xListe[xListe.Count - 1];
            xListe.RemoveAt(xListe.Count - 1);

            SchedGanttManager.UndoList.Add(Gegenstueck(xItem));
            Zuruecksetzen(xItem);
            SchedMainManager.RefreshGui();
        }

        private static ubBoArbeitsgang Original(ubBoUndoRedoItem xItem) =>
            xItem.HistArbgangItem == null ? null : DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.ID == xItem.HistArbgangItem.ID);

        /// <summary>Der Eintrag mit dem jetzigen Stand derselben Arbeitsgänge, für die Gegenrichtung.</summary>
        private static ubBoUndoRedoItem Gegenstueck(ubBoUndoRedoItem xItem)
        {
            var xNeu = UndoRedoItemErzeugen(Original(xItem));
            xNeu.GruppenItems = xItem.GruppenItems.Select(Gegenstueck).ToList();
            return xNeu;
        }

        /// <summary>
        /// Die Gruppe wird rückwärts zurückgesetzt und der Kopf zuletzt, so gilt für einen mehrfach erfassten
        /// Arbeitsgang der früheste Stand.
        /// </summary>
        public static void Zuruecksetzen(ubBoUndoRedoItem xItem)
        {
            for (var i = xItem.GruppenItems.Count - 1; i >= 0; i--) Zuruecksetzen(xItem.GruppenItems[i]);
            var xArbgang = Original(xItem);
            DoUndoArbgang(ref xArbgang, xItem.HistArbgangItem);
        }
    }
}
