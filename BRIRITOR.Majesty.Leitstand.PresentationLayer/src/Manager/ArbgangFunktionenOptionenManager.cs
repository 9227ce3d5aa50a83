using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Führt die Einträge des Untermenüs "Funktionen/Optionen" aus: Anzeigen, Funktionen und Quersprünge zu einem
    /// Arbeitsgang, Betriebsauftrag, Artikel oder fehlenden Arbeitsgang. Fehlt eine Angabe, wird sie aus den
    /// anderen abgeleitet (Auftrag des Arbeitsgangs, Artikel des Auftrags).
    /// </summary>
    public class ArbgangFunktionenOptionenManager
    {
        public ubBoArbeitsgang RefArbgang { get; set; }
        public ubBoBetauf RefBetaufItem { get; set; }
        public ubBoArtikel RefArtikelItem { get; set; }
        public ubBoFehlendeAG RefFehlenderArbgang { get; set; }

        /// <summary>Der gewählte Eintrag: ein ubEnumFuncAnzeige, ubEnumFuncs oder ubEnumFuncQuersprung.</summary>
        public object FuncEnum { get; set; }

        /// <summary>
        /// Order resolution runs from the explicit order, to the step's order, to a lookup by the
        /// missing step's number. That number is trimmed and compared as text, so "4711 " matches
        /// order 4711.
        /// </summary>
        private ubBoBetauf Betauf => RefBetaufItem ?? RefArbgang?.BetaufItem
            ?? (RefFehlenderArbgang == null ? null : DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr.ToString() == RefFehlenderArbgang.Betaufnr?.Trim()));

        /// <summary>
        /// Article resolution runs from the explicit article, to the article of the resolved order,
        /// to the missing step's own article.
        /// </summary>
        private ubBoArtikel Artikel => RefArtikelItem ?? Betauf?.ArtikelItem ?? RefFehlenderArbgang?.Artikel;

        /// <summary>Der gewählte Arbeitsgang, sonst der erste des Auftrags.</summary>
        private ubBoArbeitsgang Arbgang => RefArbgang ?? Betauf?.ArbgangListe.OrderBy(xF => xF.Arbposnr).FirstOrDefault();

        public void DoArbgangFunktionenOptionenManager()
        {
            switch (FuncEnum)
            {
                case ubEnumFuncAnzeige xAnzeige:
                    Anzeige(xAnzeige);
                    break;
                case ubEnumFuncs xFunktion:
                    Funcs(xFunktion);
                    break;
                // These two cross jumps are shown as local views instead. Both guarded cases must
                // stay before the unguarded one below, because the first matching case wins.
                case ubEnumFuncQuersprung xSprung when xSprung == ubEnumFuncQuersprung.ArtikelVerbrauchszahlen:
                    Anzeige(ubEnumFuncAnzeige.ArtikelVerbrauchszahlen);
                    break;
                case ubEnumFuncQuersprung xSprung when xSprung == ubEnumFuncQuersprung.ArtikelProduktionsHistorie:
                    Anzeige(ubEnumFuncAnzeige.ArtikelProduktionsHistorie);
                    break;
                case ubEnumFuncQuersprung xSprung:
                    QuersprungManager.DoQuersprung(xSprung, Sprungdaten());
                    break;
            }
        }

        /// <summary>Die Werte des Quersprungs; ein fehlender Arbeitsgang liefert Auftrag und Position selbst.</summary>
        public QuersprungManager.Sprungdaten Sprungdaten()
        {
            // A failed parse leaves 0, for example for null or "12a". This value is used only when
            // no order could be resolved.
            long.TryParse(RefFehlenderArbgang?.Betaufnr?.Trim(), out var xFehlBetaufnr);
            return new QuersprungManager.Sprungdaten
            {
                Betaufnr = Betauf?.Betaufnr ?? xFehlBetaufnr,
                Arbposnr = RefArbgang?.Arbposnr ?? RefFehlenderArbgang?.Posnr ?? 0,
                Artnr = Artikel?.Artnr,
                KoststID = RefArbgang?.KoststItem?.KoststID
            };
        }

        public void Anzeige(ubEnumFuncAnzeige xAnzeige)
        {
            // Article views need an article, order views an order; the lists of new and unprinted
            // orders need neither.
            var xOhneBezug = xAnzeige == ubEnumFuncAnzeige.NeueBA || xAnzeige == ubEnumFuncAnzeige.UngedruckteBA || xAnzeige == ubEnumFuncAnzeige.UngedruckteBAWBS;
            // Passing this check guarantees only the reference the chosen view needs. An article
            // view may still run without an order, and an order view without an article.
            if (!xOhneBezug && (xAnzeige.IsArtikelAnzeige() ? Artikel == null : Betauf == null))
            {
                Hinweis(xAnzeige.IsArtikelAnzeige() ? "Zu dieser Auswahl gibt es keinen Artikel." : "Zu dieser Auswahl gibt es keinen Betriebsauftrag.");
                return;
            }

            // Betauf and Artikel are recomputed on every access, and the lookup by order number
            // scans BetaufList. Each is therefore read once here.
            var xBa = Betauf;
            var xArt = Artikel;
            switch (xAnzeige)
            {
                case ubEnumFuncAnzeige.Arbeitsplan:
                    Liste(xBa.ArbgangListe.OrderBy(xF => xF.Arbposnr).ToList(), "Arbeitsplan", $"Arbeitsplan BA {xBa.Betaufnr}");
                    break;
                case ubEnumFuncAnzeige.Stueckliste:
                    Liste(xBa.BetstuliListe.ToList(), "Stueckliste", $"Stückliste BA {xBa.Betaufnr}");
                    break;
                case ubEnumFuncAnzeige.Maschinenliste:
                    Maschinenliste();
                    break;
                case ubEnumFuncAnzeige.IdentischeArtikel:
                    Liste(DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem?.Artnr == xArt.Artnr), "IdentischeArtikel", $"Betriebsaufträge zu Artikel {xArt.Artnr}");
                    break;
                case ubEnumFuncAnzeige.BATermaend:
                    Liste(DataHandler.LoadTermaend(xBa.Betaufnr.ToString()), "BATermaend", $"Terminänderungslogbuch BA {xBa.Betaufnr}");
                    break;
                case ubEnumFuncAnzeige.Strukturbaum:
                    var xStruktur = new lanveNiaStrukturView { Owner = SchedMainManager.HandleForm };
                    xStruktur.Show();
                    xStruktur.loadStruktur(xBa);
                    break;
                case ubEnumFuncAnzeige.Bilder:
                    new lanveNiaBildpfadAuswahl { Owner = SchedMainManager.HandleForm, RefArtikel = xArt }.Show();
                    break;
                case ubEnumFuncAnzeige.Bildpfad1:
                    var xBild = xArt.BilderListe.FirstOrDefault(xF => xF.BildNummer == 1);
                    // The trimmed path is opened through the shell, which starts the program
                    // registered for that file type.
                    if (xBild == null) Hinweis($"Zu Artikel {xArt.Artnr} ist kein Bildpfad 1 hinterlegt.");
                    else Process.Start(new ProcessStartInfo(xBild.Bildpfad.Trim()) { UseShellExecute = true });
                    break;
                case ubEnumFuncAnzeige.Lagerdaten:
                    Liste(xArt.LagerChargenListe, "Lagerdaten", $"Lagerdaten Artikel {xArt.Artnr}");
                    break;
                case ubEnumFuncAnzeige.Sachkonto:
                    new lanveNiaSachkonto(xBa) { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncAnzeige.NeueBA:
                    new lanveNiaNeueBA { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncAnzeige.UngedruckteBA:
                    new lanveNiaUngedruckteBA { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncAnzeige.UngedruckteBAWBS:
                    new lanveNiaUngedrucktWBSBA { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncAnzeige.BDEDaten:
                    var xAg = Arbgang;
                    // With no step, the method returns without showing any notice.
                    if (xAg == null) return;
                    // The VFP data is read by order number and position, the .NET data by the step
                    // id.
                    Liste(SettingsHelper.MainSetting.MajestyVFPAktiv ? VfpDataHandler.GetBdeDaten(xBa.Betaufnr, xAg.Arbposnr) : MajestyDotNetDataHandler.GetBdeDaten(xAg.ID),
                        "BDEDaten", $"BDE-Daten BA {xBa.Betaufnr}/{xAg.Arbposnr}");
                    break;
                case ubEnumFuncAnzeige.ArtikelVerbrauchszahlen:
                    Liste(new ArtikelVerbrauchszahlenManager(xArt).GetArtikelVerbrauchszahlen(), "ArtikelVerbrauchszahlen", $"Verbrauchszahlen Artikel {xArt.Artnr}");
                    break;
                case ubEnumFuncAnzeige.ArtikelProduktionsHistorie:
                    Liste(new ArtikelProduktionsHistorienManager(xArt).LoadArtikelProduktionsHistorie(), "ArtikelProduktionsHistorie", $"Produktionshistorie Artikel {xArt.Artnr}");
                    break;
                case ubEnumFuncAnzeige.TerminierungsDetailinfo:
                    var xDetailAg = Arbgang;
                    // Created only for what its constructor does. The instance is not kept.
                    if (xDetailAg != null) new ArbgangTerminierungsManagerLeitstand(xDetailAg, null, true, null, null, false);
                    break;
                case ubEnumFuncAnzeige.VorherigerBetriebsauftrag:
                case ubEnumFuncAnzeige.NaechsterBetriebsauftrag:
                    NachbarBetriebsauftrag(xAnzeige == ubEnumFuncAnzeige.NaechsterBetriebsauftrag);
                    break;
            }
        }

        public void Funcs(ubEnumFuncs xFunktion)
        {
            var xBa = Betauf;
            // Starting the APS task is the only function that needs no order.
            if (xBa == null && xFunktion != ubEnumFuncs.ApsTaskStarten)
            {
                Hinweis("Zu dieser Auswahl gibt es keinen Betriebsauftrag.");
                return;
            }
            switch (xFunktion)
            {
                case ubEnumFuncs.ProdReminderErstellen:
                    new lanveNiaCreateReminderEntry(xBa) { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncs.ManuelleZustandsAenderung:
                    // The state is written to the VFP tables, so this is offered for the VFP ERP only.
                    if (!SettingsHelper.MainSetting.MajestyVFPAktiv || RefArbgang == null)
                        Hinweis("Die manuelle Zustandsänderung ist nur für einen Arbeitsgang im VFP-ERP möglich.");
                    else
                        new lanveNiaManuelleAGAenderung(RefArbgang) { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncs.WorkflowUeberagbe:
                    new lanveNiaWorkflow(xBa) { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncs.ApsTaskStarten:
                    new lanveNiaAdvancedPlanningSystem { Owner = SchedMainManager.HandleForm }.Show();
                    break;
                case ubEnumFuncs.MaterialAnforderung:
                    var xDaten = Sprungdaten();
                    // Passes order and position as one string. Order 4711, position 20 gives
                    // "4711, 20".
                    QuersprungManager.DoQuersprung("MATANF", $"{xDaten.Betaufnr}, {xDaten.Arbposnr}");
                    break;
            }
        }

        /// <summary>Öffnet die Maschinenliste der Maschine des Arbeitsgangs, bei Gruppenplanung die der Gruppe.</summary>
        private void Maschinenliste()
        {
            var xAg = Arbgang;
            if (xAg?.KoststItem == null) return;
            foreach (RessourceItem xGruppe in SchedGanttManager.ManageScheduleGantt.RessourceItems)
            {
                // With group planning, the step's KoststID holds the group id. Each group is
                // tested before its members, so a group match wins over a machine match.
                if (xGruppe is ubDbiKostgru xKostgru && xKostgru.ItemKostgru.KostgruID == xAg.KoststItem.KoststID)
                {
                    SchedGanttManager.Arbeitsvorratsliste(xKostgru, null);
                    return;
                }
                // The exact type check leaves out items whose type derives from ubDbiKostst.
                var xKostst = xGruppe.RessourceItems.OfType<ubDbiKostst>().FirstOrDefault(xF => xF.GetType() == typeof(ubDbiKostst) && xF.ItemKostst.KoststID == xAg.KoststItem.KoststID);
                if (xKostst != null)
                {
                    SchedGanttManager.Arbeitsvorratsliste(null, xKostst);
                    return;
                }
            }
            Hinweis($"Die Maschine {xAg.KoststItem.KoststID} ist in der Grafik nicht vorhanden.");
        }

        /// <summary>Springt zum Arbeitsgang des vorherigen oder nächsten anderen Auftrags auf derselben Maschine.</summary>
        private void NachbarBetriebsauftrag(bool xNaechster)
        {
            var xAg = RefArbgang;
            if (xAg?.KoststItem == null) return;
            // The machine's queue contains only unfinished steps, ordered by start date.
            var xMaschine = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem?.KoststID == xAg.KoststItem.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList();
            // IndexOf returns -1 when the step is not in the queue, for example when it is
            // finished. "Next" then searches from the first entry, and Math.Max makes "previous"
            // search nothing.
            var xIndex = xMaschine.IndexOf(xAg);
            // Steps of the same order are skipped, so the jump always lands on a different order.
            var xNachbar = (xNaechster ? xMaschine.Skip(xIndex + 1) : xMaschine.Take(Math.Max(xIndex, 0)).Reverse())
                .FirstOrDefault(xF => xF.BetaufItem.Betaufnr != xAg.BetaufItem.Betaufnr);
            if (xNachbar == null)
                Hinweis(xNaechster ? "Es gibt keinen nächsten Betriebsauftrag auf dieser Maschine." : "Es gibt keinen vorherigen Betriebsauftrag auf dieser Maschine.");
            else
                SearchTimeBarItem.SearchForArbgang(xNachbar.BetaufItem.Betaufnr.ToString(), xNachbar.Arbposnr, true);
        }

        private static void Liste(IList xListe, string xGridPreference, string xBezeichnung)
        {
            // A null or empty list produces a notice instead of an empty browse window.
            if (xListe == null || xListe.Count == 0)
            {
                Hinweis($"{xBezeichnung}: keine Einträge vorhanden.");
                return;
            }
            new lanveNiaBrowse(new ubBrowseObject { RefListe = xListe }, null, xBezeichnung, xGridPreference) { Owner = SchedMainManager.HandleForm }.Show();
        }

        private static void Hinweis(string xText) =>
            NotificationManager.ShowNotification(xText, ubEnumHinweisArt.AllgemeinerHinweis, false);
    }
}
