using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionTypes;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung
{
    /// <summary>
    /// Terminiert einen einzelnen Arbeitsgang, der in der Planungstafel verschoben, im Detaildialog bearbeitet,
    /// an den IST-Stand angepasst oder als Anker einer Maschinenreihe genommen wird. Beim Anlegen wird der
    /// Stand vor der Änderung als UndoItem festgehalten; ein verschobener Balken gibt Maschine und Start vor.
    /// </summary>
    public class ArbgangTerminierungsManagerLeitstand
    {
        private readonly ubBoArbeitsgang _Arbgang;
        private readonly AfterTimebarItemMovedEventArgs _TimeBarMovedEvent;
        private readonly bool _AutoFixierung;
        private readonly List<long> _BetaufList = new List<long>();
        private string _ErrorString = string.Empty;

        /// <param name="xArbgang">Der Arbeitsgang</param>
        /// <param name="xTimeBarMovedEvent">Verschiebung des Balkens (Maschine und Start), null im Detailmodus</param>
        /// <param name="xMitDialog">Öffnet lanveNiaArbgang zum Bestätigen (Schieben) oder Bearbeiten (Details)</param>
        /// <param name="xUndoItem">Vorgegebener Undo-Eintrag, sonst der jetzige Stand</param>
        /// <param name="xOnUndoSchiebeAktion">Wird gerufen, wenn die Verschiebung verworfen wird</param>
        /// <param name="xAutoFixierung">Der Arbeitsgang wird nach dem Schieben fixiert</param>
        public ArbgangTerminierungsManagerLeitstand(ubBoArbeitsgang xArbgang, AfterTimebarItemMovedEventArgs xTimeBarMovedEvent = null,
            bool xMitDialog = false, ubBoUndoRedoItem xUndoItem = null, EventHandler xOnUndoSchiebeAktion = null, bool xAutoFixierung = false)
        {
            _Arbgang = xArbgang;
            _TimeBarMovedEvent = xTimeBarMovedEvent;
            _AutoFixierung = xAutoFixierung;
            UndoItem = xUndoItem ?? UndoRedoManager.UndoRedoItemErzeugen(xArbgang);
            if (xOnUndoSchiebeAktion != null) OnUndoSchiebeAktion += xOnUndoSchiebeAktion;
            if (_Arbgang == null) return;

            if (ZielUebernehmen() && xMitDialog) DialogZeigen();
        }

        public ubBoUndoRedoItem UndoItem { get; }

        /// <summary>Nach dem Schieben läuft der permanente APS-Lauf.</summary>
        public bool EinzelApsLaufAktiv { get; set; }

        public event EventHandler OnUndoSchiebeAktion;

        public event EventHandler PermanentApsTaskCompleted;

        /// <summary>
        /// Übernimmt Maschine und Start des verschobenen Balkens. Eine Kostengruppenzeile steht für die
        /// Kostenstelle der Gruppe (Gruppenplanung). False, wenn der Kostengruppenwechsel abgelehnt wurde.
        /// </summary>
        private bool ZielUebernehmen()
        {
            if (_TimeBarMovedEvent == null) return true;
            var xZiel = _TimeBarMovedEvent.xRessourceItemTo ?? _TimeBarMovedEvent.TimebarItem?.Ressource;
            var xKostst = (xZiel as ubDbiKostst)?.ItemKostst;
            if (xZiel is ubDbiKostgru xKostgru)
                xKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xKostgru.ItemKostgru.KostgruID);

            if (xKostst != null && xKostst != _Arbgang.KoststItem)
            {
                if (_Arbgang.KostgruItem != null && !PlausibilitaetsManager.CheckKostengruppe(_Arbgang.KostgruItem, xKostst.KostgruItem, _Arbgang) &&
                    MessageBox.Show(string.Format("Der Arbeitsgang {0} / {1} wechselt von Kostengruppe {2} in Kostengruppe {3}. Soll der Wechsel durchgeführt werden?",
                            _Arbgang.BetaufItem.Betaufnr, _Arbgang.Arbposnr, _Arbgang.KostgruItem.KostgruID, xKostst.KostgruItem.KostgruID),
                        "Kostengruppenwechsel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    Zuruecksetzen();
                    return false;
                }

                _Arbgang.KoststItem = xKostst;
            }

            _Arbgang.StartTermin = _TimeBarMovedEvent.Start;
            return true;
        }

        /// <summary>
        /// Schiebemodus mit Balkenverschiebung, sonst Detailanzeige. Ohne OK wird der alte Stand wiederhergestellt.
        /// Im Schiebemodus wird der Arbeitsgang zuvor ab seinem neuen Start terminiert, so zeigt der Dialog das Ende,
        /// das die Verschiebung ergibt.
        /// </summary>
        private void DialogZeigen()
        {
            var xModus = _TimeBarMovedEvent == null ? ubEnumArbgangDetail.DetailAnzeigeModus : ubEnumArbgangDetail.SchiebeModus;
            if (xModus == ubEnumArbgangDetail.SchiebeModus) SchedGanttManager.Balkenterminierung(_Arbgang);
            using (var xForm = new lanveNiaArbgang(_Arbgang, _TimeBarMovedEvent, this, xModus))
            {
                xForm.ShowDialog(SchedMainManager.HandleForm);
                if (!xForm.Ok) Zuruecksetzen();
            }
        }

        /// <summary>Stellt den Stand aus dem UndoItem wieder her, auch den der mitgeschobenen Arbeitsgänge.</summary>
        public void Zuruecksetzen()
        {
            UndoRedoManager.Zuruecksetzen(UndoItem);
            UndoItem.GruppenItems.Clear();
            // Der gezogene Balken steht noch in der Zielzeile, wenn die Kostenstelle gar nicht gewechselt wurde.
            SchedGanttManager.BalkenEinordnen(_Arbgang);
            OnUndoSchiebeAktion?.Invoke(this, EventArgs.Empty);
            SchedMainManager.RefreshGui();
        }

        /// <summary>
        /// Terminiert den Arbeitsgang ab seinem (neuen) Start und schiebt je nach Schiebeart die eigenen Vorgänger
        /// und Nachfolger, die folgenden Arbeitsgänge der Maschine und die Strukturaufträge mit. Verletzt das
        /// Ergebnis die Plausibilität, wird alles zurückgesetzt.
        /// </summary>
        public void ArbgangMovingManuell(ubEnumSchiebeArt xSchiebeArt, ubBoAnschlussvariante xAnschlussVariante,
            ubBoFolgeArbeitsgaengeSchieben xFolgeArbeitsgaengeSchieben, ubBoSchiebeVarianteStruktur xSchiebeVarianteStruktur,
            bool xPassiveMitschieben = false, bool xStartSzenarioKonfliktIgnorieren = false)
        {
            if (_Arbgang == null) return;
            Cursor.Current = Cursors.WaitCursor;
            _BetaufList.Clear();
            _ErrorString = string.Empty;

            try
            {
                Terminieren(_Arbgang, xAnschlussVariante, xStartSzenarioKonfliktIgnorieren);

                switch (xSchiebeArt)
                {
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        Vorgaenger(false);
                        Nachfolger(false);
                        break;
                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        Nachfolger(false);
                        break;
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        Vorgaenger(false);
                        break;
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        // Nachfolger nur, wenn einer vor dem neuen Ende beginnt
                        if (_Arbgang.ArbeitsgangListe.Any(xF => xF.Arbposnr > _Arbgang.Arbposnr && xF.StartTermin < _Arbgang.EndeTermin))
                            Nachfolger(false);
                        break;
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        Vorgaenger(true);
                        Nachfolger(true);
                        break;
                }

                if (xPassiveMitschieben && xSchiebeArt != ubEnumSchiebeArt.PassiveMitschieben)
                {
                    Vorgaenger(true);
                    Nachfolger(true);
                }

                if (xSchiebeVarianteStruktur != null && !xSchiebeVarianteStruktur.NurDiesen)
                    StrukturTerminierungsManager.StrukturTerminierung(xSchiebeArt, xSchiebeVarianteStruktur, _Arbgang.BetaufItem, UndoItem,
                        SettingsHelper.IntSetting.PlausipruefungAktiv, EinzelApsLaufAktiv);

                PlausibilitaetsManager.CheckTermin(_Arbgang);
            }
            catch (LeitstandPlausibilitaetsException xEx)
            {
                Cursor.Current = Cursors.Default;
                Zuruecksetzen();
                NotificationManager.ShowNotification(xEx.Message, ubEnumHinweisArt.Plausibilitaetsverstoss);
                return;
            }

            if (_AutoFixierung) _Arbgang.Fixiert = true;

            // Die folgenden Arbeitsgänge der Maschine schiebt die Multiterminierung, die den Undo-Eintrag ablegt,
            // neu zeichnet und speichert.
            if (xFolgeArbeitsgaengeSchieben != null && xFolgeArbeitsgaengeSchieben.FolgeArbeitsgaengeSchieben)
                Multiterminierung(null, xFolgeArbeitsgaengeSchieben);
            else Abschliessen();

            if (EinzelApsLaufAktiv) ApsLaufStarten();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// IST-Anpassung ab diesem Arbeitsgang über den IstAnpassungsManager. Ein laufender Arbeitsgang wird
        /// zuerst selbst ab seinem IST-Stand terminiert. Synchron legt diese Methode den Undo-Eintrag ab und
        /// zeichnet neu, außer wenn nur der IST-Arbeitsgang angepasst wird.
        /// </summary>
        public void Istanpassung(bool xAsync, bool xNurIstArbeitsgang = false)
        {
            if (_Arbgang == null) return;
            if (_Arbgang.istIstArbgang()) Terminieren(_Arbgang, null, false);

            new IstAnpassungsManager(_Arbgang) { UndoItem = UndoItem, Async = xAsync, NurIstArbeitsgang = xNurIstArbeitsgang }.ExecuteIstAnpassungAsync();

            if (!xAsync && !xNurIstArbeitsgang) Abschliessen();
        }

        /// <summary>
        /// Reiht die Arbeitsgänge der Liste (ohne Liste: die folgenden der Maschine) hinter diesem Arbeitsgang ein.
        /// </summary>
        public void Multiterminierung(List<ubBoArbeitsgang> xArbgangListe = null, ubBoFolgeArbeitsgaengeSchieben xFolgeArbeitsgaengeSchieben = null)
        {
            if (_Arbgang == null) return;
            MultiTerminierungsManagerLeitstand.UndoItem = UndoItem;
            MultiTerminierungsManagerLeitstand.KonsitenzCheckDeaktiviert = false;
            MultiTerminierungsManagerLeitstand.DoMutliterminierung(_Arbgang, xFolgeArbeitsgaengeSchieben, xArbgangListe);
            SchedGanttManager.RedoList.Clear();
        }

        private void Terminieren(ubBoArbeitsgang xArbgang, ubBoAnschlussvariante xAnschlussVariante, bool xStartszenarioIgnorieren)
        {
            var xTerminierung = new TerminierungsManagerLeitstand(xArbgang)
            {
                TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                AnschlussVariante = xAnschlussVariante ?? new ubBoAnschlussvariante(),
                ArbeitsgangStartszenarioIgnorieren = xStartszenarioIgnorieren
            };
            xTerminierung.StartTerminierung(true, false);
            if (xTerminierung.LeitstandMissingCalendarException != null)
                _ErrorString += xTerminierung.LeitstandMissingCalendarException.Message + Environment.NewLine;
        }

        private void Vorgaenger(bool xNurPassive) =>
            VorgaengerNachfolgerTerminierungsmanager.VorgaengerTerminierung(ubEnumTerminierung.Terminierung, _Arbgang, UndoItem, _BetaufList, _Arbgang, xNurPassive);

        private void Nachfolger(bool xNurPassive) =>
            VorgaengerNachfolgerTerminierungsmanager.NachfolgerTerminierung(ubEnumTerminierung.Terminierung, _Arbgang, UndoItem, _BetaufList, _Arbgang, xNurPassive);

        /// <summary>
        /// Legt den Undo-Eintrag ab, prüft den Liefertermin, zeichnet neu und speichert bei aktiver Speicherautomatik.
        /// </summary>
        private void Abschliessen()
        {
            CheckLieferterminKonfliktManager.CheckLieferterminKonflikt(_Arbgang);
            // Beim Sammelschieben legt lanveNiaSammelArbgang den Undo-Eintrag der Gruppe ab, zeichnet neu und speichert.
            if (SchedMainManager.SammelArbgangManager?.SammelArbgangListe.Any(xF => xF.Manager == this) == true) return;

            if (!SchedGanttManager.UndoList.Contains(UndoItem)) SchedGanttManager.UndoList.Add(UndoItem);
            SchedGanttManager.RedoList.Clear();
            SchedMainManager.RefreshGui();

            if (!string.IsNullOrEmpty(_ErrorString))
                MessageBox.Show(string.Format(TextRessource.FolgendeArbeitsgaengeKonntenNichtTerminiertWerden, Environment.NewLine, _ErrorString),
                    TextRessource.FehlerhafteTerminierung, MessageBoxButtons.OK, MessageBoxIcon.Hand);

            if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && !EinzelApsLaufAktiv) new SaveManager().SaveArbgaenge(true);
        }

        /// <summary>
        /// Permanenter APS-Lauf im Hintergrund; danach wird neu gezeichnet, bei eingeschalteter Speicherautomatik
        /// gespeichert und PermanentApsTaskCompleted gemeldet.
        /// </summary>
        private void ApsLaufStarten()
        {
            var xWorker = new BackgroundWorker { WorkerReportsProgress = true };
            xWorker.DoWork += (xS, xE) => new AdvancedPlanningSystemManager().StartApsPermanentTask(xWorker, false);
            xWorker.RunWorkerCompleted += (xS, xE) =>
            {
                SchedMainManager.RefreshGui();
                if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SettingsHelper.ExtSetting.PermanenterApsLaufSpeicherautomatikAktiv)
                    new SaveManager().SaveArbgaenge(true, true, false);
                PermanentApsTaskCompleted?.Invoke(this, EventArgs.Empty);
            };
            xWorker.RunWorkerAsync();
        }
    }
}
