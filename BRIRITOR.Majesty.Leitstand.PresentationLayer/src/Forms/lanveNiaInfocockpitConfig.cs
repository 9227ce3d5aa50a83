/*
 * Lets the user choose which display ("Anzeige") and cross-jump ("Quersprung") functions the info
 * cockpit shows, in one of two contexts picked by the article flag. The constructor first builds
 * the offer lists from enum values that are not yet saved (CreateAngebotsListen). It then loads
 * the saved settings lists into the selection grids and wires drag and drop between each offer
 * grid and its selection grid. TsSaveClick rewrites the settings lists of the current context from
 * the selection grids and then tells the calling cockpit to reload its items. The DragEnter
 * handlers only decide whether a drag counts as Move or Copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Klasse der Form lanveNiaInfocockpitConfig
    /// </summary>
    public partial class lanveNiaInfocockpitConfig
        : PresentationLayer.ubControls.lanveNiaMetroForm
    {
        /// <summary>
        /// Liste der verfügbaren Anzeigen
        /// </summary>
        private readonly List<BusinessLayer.ubBusinessObjects.ubBoFunktionen> _AnzeigeAngebotList =
            new List<BusinessLayer.ubBusinessObjects.ubBoFunktionen>();

        /// <summary>
        /// Liste der verfügbaren Quersprünge
        /// </summary>
        private readonly List<BusinessLayer.ubBusinessObjects.ubBoFunktionen>
            _QuersprungAngebotList = new List<BusinessLayer.ubBusinessObjects.ubBoFunktionen>();

        /// <summary>
        /// ist true wenn die Bo's für den Artikel aufgerufen wird
        /// </summary>
        private readonly bool _IsArtikel;

        /// <summary>
        /// Referenz auf die aufrufende Form
        /// </summary>
        private readonly lanveNiaInformationscockpit _RefInfoCockpit;

        /// <summary>
        /// Initialisiert eine neue Instanz der
        /// <see cref="lanveNiaInfocockpitConfig" /> Klasse.
        /// </summary>
        /// <param name="xIsArtikel">ist true wenn die Bo's für
        /// den Artikel aufgerufen wird </param>
        /// <param name="xRefInfoCockpit">
        /// Referenz auf die aufrufende Form</param>
        public lanveNiaInfocockpitConfig(
            bool xIsArtikel,
            lanveNiaInformationscockpit xRefInfoCockpit)
        {
            // Both fields are set before CreateAngebotsListen runs, because that method reads
            // _IsArtikel to choose which settings and which enum groups it filters on.
            _IsArtikel = xIsArtikel;
            _RefInfoCockpit = xRefInfoCockpit;
            InitializeComponent();
            // Must run before the offer grids get their RefList, or the sorted lists handed to
            // them below would be empty.
            CreateAngebotsListen();
            // OrderBy(...).ToList() gives the grid a new list sorted by Funktion, for example
            // "B","A" becomes "A","B", so the grid works on that list and not on
            // _AnzeigeAngebotList itself.
            lanveNiaBrowseGridAnzeigeAngebot.RefList = _AnzeigeAngebotList.OrderBy(
                            xF => xF.Funktion).ToList();
            // Reordering is off in the offer grid because its order comes from the sort, while
            // dropping stays allowed and its DragEnter handler reports Move.
            lanveNiaBrowseGridAnzeigeAngebot.DragDropReorderAllowed = false;
            lanveNiaBrowseGridAnzeigeAngebot.DragDropAllowed = true;
            lanveNiaBrowseGridAnzeigeAngebot.RefDataGridView.DragEnter += LanveNiaBrowseGridAnzeigeAngebot_DragEnter;
            List<BusinessLayer.ubBusinessObjects.ubBoFunktionen> zAnzeigeAuswahlList = new List<ubBoFunktionen>();
            List<ubBoFunktionen> zSetList;


            // The settings entry chosen here by the article flag must match the one used in
            // CreateAngebotsListen and TsSaveClick, or offer, selection and saved lists would
            // belong to different contexts.
            if (!xIsArtikel)
            {
                zSetList = SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige.FunktionenListe
                    .ToList();
            }
            else
            {
                zSetList = SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige.FunktionenListe
                    .ToList();
            }

            // The grid receives Clone() results rather than the objects in the settings list, and
            // that list itself is only rewritten in TsSaveClick.
            foreach (var zBoFunktionen in zSetList)
            {
                zAnzeigeAuswahlList.Add(
                    (BusinessLayer.ubBusinessObjects.ubBoFunktionen) zBoFunktionen.Clone());
            }

            // Reordering is allowed here because the order of this list is the order TsSaveClick
            // writes back into the settings.
            lanveNiaBrowseGridAnzeigeAuswahl.RefList = zAnzeigeAuswahlList;
            lanveNiaBrowseGridAnzeigeAuswahl.DragDropReorderAllowed = true;
            lanveNiaBrowseGridAnzeigeAuswahl.DragDropAllowed = true;
            lanveNiaBrowseGridAnzeigeAuswahl.RefDataGridView.DragEnter += lanveNiaBrowseGridAnzeigeAuswahlDragEnter;

            // Same setup as the display offer grid: a new list sorted by Funktion, no reordering,
            // dropping allowed.
            lanveNiaBrowseGridQuersprungAngebot.RefList = _QuersprungAngebotList.OrderBy(
                            xF => xF.Funktion).ToList();
            lanveNiaBrowseGridQuersprungAngebot.DragDropReorderAllowed = false;
            lanveNiaBrowseGridQuersprungAngebot.DragDropAllowed = true;
            lanveNiaBrowseGridQuersprungAngebot.RefDataGridView.DragEnter += LanveNiaBrowseGridQuersprungAngebot_DragEnter;
            List<BusinessLayer.ubBusinessObjects.ubBoFunktionen> zQuersprungAuswahl =
                new List<BusinessLayer.ubBusinessObjects.ubBoFunktionen>();
            List<BusinessLayer.ubBusinessObjects.ubBoFunktionen> zSetListQue;
            // Same context choice as for the display list, applied to the cross-jump settings.
            if (!xIsArtikel)
            {
                zSetListQue = SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung
                    .FunktionenListe.ToList();
            }
            else
            {
                zSetListQue = SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung.FunktionenListe
                    .ToList();
            }

            // As with the display list, the grid gets Clone() results instead of the settings
            // objects.
            foreach (var zBoFunktionen in zSetListQue)
            {
                zQuersprungAuswahl.Add(
                    (BusinessLayer.ubBusinessObjects.ubBoFunktionen) zBoFunktionen.Clone());
            }

            lanveNiaBrowseGridQuersprungAuswahl.RefList = zQuersprungAuswahl;

            // Reordering is allowed so the user can set the order that TsSaveClick saves.
            lanveNiaBrowseGridQuersprungAuswahl.DragDropReorderAllowed = true;
            lanveNiaBrowseGridQuersprungAuswahl.DragDropAllowed = true;
            lanveNiaBrowseGridQuersprungAuswahl.RefDataGridView.DragEnter += lanveNiaBrowseGridQuersprungAuswahlDragEnter;
        }

        /// <summary>
        /// Erstellt die Listen
        /// </summary>
        private void CreateAngebotsListen()
        {
            // For each enum value a candidate is built with a fresh Guid, a text like "Anzeige
            // <name>" and Funktion set to the enum name; Funktion is the key compared with saved
            // entries.
            foreach (ubEnumFuncAnzeige zUserToolstripAnzeigeItem in Enum.GetValues(
                typeof(ubEnumFuncAnzeige)))
            {
                ubBoFunktionen zFunktionItem = new ubBoFunktionen
                {
                    ID = Guid.NewGuid(),
                    Text = $"Anzeige {zUserToolstripAnzeigeItem}",
                    Funktion = zUserToolstripAnzeigeItem.ToString()
                };
                // A value is offered only if AnzeigeGroup says it belongs to the current context
                // and its name is not yet in that context's saved list, so offer and selection
                // grids start without shared entries. If the settings object is null, nothing is
                // added.
                if (_IsArtikel && AnzeigeGroup.IsArtikelAnzeige(zUserToolstripAnzeigeItem) &&
                    SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige !=
                    null &&
                    !SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige.
                    FunktionenListe.Exists(
                        xF => xF.Funktion == zUserToolstripAnzeigeItem.ToString()))
                {
                    _AnzeigeAngebotList.Add(zFunktionItem);
                }

                // This branch and the one above exclude each other through _IsArtikel, so each
                // enum value is added at most once.
                if (!_IsArtikel && !AnzeigeGroup.IsArtikelAnzeige(zUserToolstripAnzeigeItem) &&
                    SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige !=
                    null &&
                    !SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige.
                    FunktionenListe.Exists(
                        xF => xF.Funktion == zUserToolstripAnzeigeItem.ToString()))
                {
                    _AnzeigeAngebotList.Add(zFunktionItem);
                }
            }

            // Same scheme for cross-jumps: fresh Guid, text "Quersprung <name>", Funktion as the
            // enum name.
            foreach (ubEnumFuncQuersprung zUserToolstripQuersprungItem in Enum.GetValues(
                typeof(ubEnumFuncQuersprung)))
            {
                ubBoFunktionen zFunktionItem = new ubBoFunktionen
                {
                    ID = Guid.NewGuid(),
                    Text = $"Quersprung {zUserToolstripQuersprungItem}",
                    Funktion = zUserToolstripQuersprungItem.ToString()
                };
                // Offered only if QuersprungGroup places the value in the article context and the
                // article cross-jump list does not already hold its name.
                if (_IsArtikel && QuersprungGroup.IsArtikelQuersprung(
                        zUserToolstripQuersprungItem) &&
                    SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung !=
                    null &&
                    !SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung.
                    FunktionenListe.Exists(
                        xF => xF.Funktion == zUserToolstripQuersprungItem.ToString()))
                {
                    _QuersprungAngebotList.Add(zFunktionItem);
                }

                // Counterpart for the operating-order context; an enum value passes at most one of
                // the two checks.
                if (!_IsArtikel && !QuersprungGroup.IsArtikelQuersprung(
                        zUserToolstripQuersprungItem) &&
                    SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung !=
                    null &&
                    !SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung.
                    FunktionenListe.Exists(
                        xF => xF.Funktion == zUserToolstripQuersprungItem.ToString()))
                {
                    _QuersprungAngebotList.Add(zFunktionItem);
                }
            }
        }

        /// <summary>
        /// Event-Behandlungsmethode für TsSaveClick
        /// </summary>
        /// <param name="xSender"> Objekt, von dem das Ereignis ausgelöst wurde. </param>
        /// <param name="xE"> Ereignisdaten. </param>
        private void TsSaveClick(object xSender, EventArgs xE)
        {
            // The article flag picks which pair of settings lists is rewritten, in step with the
            // choice made when the grids were filled.
            if (_IsArtikel)
            {
                // Both lists are cleared and then refilled from the selection grids, so the saved
                // order matches the grid order and items dragged back to an offer grid drop out of
                // the settings.
                SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige.FunktionenListe
                    .Clear();
                SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung.FunktionenListe
                    .Clear();

                // RefList is walked as object, and each entry is cast with as before it is added.
                foreach (object zBoFunktionen in lanveNiaBrowseGridAnzeigeAuswahl.RefList)
                {
                    ubBoFunktionen zFunktion = zBoFunktionen as ubBoFunktionen;
                    SettingsHelper.ExtSetting.InformationsCockpitArtikelAnzeige.FunktionenListe
                        .Add(zFunktion);
                }

                // The cross-jump selection grid is written the same way into the article
                // cross-jump list.
                foreach (object zBoFunktionen in lanveNiaBrowseGridQuersprungAuswahl.RefList)
                {
                    ubBoFunktionen zFunktion = zBoFunktionen as ubBoFunktionen;
                    SettingsHelper.ExtSetting.InformationsCockpitArtikelQuersprung.
                        FunktionenListe.Add(zFunktion);
                }
            }
            else
            {
                // Same clear-and-refill for the operating-order lists.
                SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige.
                    FunktionenListe.Clear();
                SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung.
                    FunktionenListe.Clear();

                foreach (object zBoFunktionen in lanveNiaBrowseGridAnzeigeAuswahl.RefList)
                {
                    ubBoFunktionen zFunktion = zBoFunktionen as ubBoFunktionen;
                    SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragAnzeige.
                        FunktionenListe.Add(zFunktion);
                }

                foreach (object zBoFunktionen in lanveNiaBrowseGridQuersprungAuswahl.RefList)
                {
                    ubBoFunktionen zFunktion = zBoFunktionen as ubBoFunktionen;
                    SettingsHelper.ExtSetting.InformationsCockpitBetriebsauftragQuersprung.
                        FunktionenListe.Add(zFunktion);
                }
            }

            // Once the settings lists hold the new selection, the calling cockpit reloads its
            // items so the change shows there.
            _RefInfoCockpit.LoadListViewItems();
        }

        /// <summary>
        /// Anzeige-Liste - DragDrop Vorgang
        /// </summary>
        /// <param name="xSender"> Objekt, von dem das Ereignis ausgelöst wurde. </param>
        /// <param name="xE"> Ereignisdaten. </param>
        private void LanveNiaBrowseGridAnzeigeAngebot_DragEnter(
            object xSender,
            System.Windows.Forms.DragEventArgs xE)
        {
            // The offer grid accepts any drag as Move without looking at the dragged data.
            xE.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        /// <summary>
        /// Anzeige-Liste - DragDrop Vorgang
        /// </summary>
        /// <param name="xSender"> Objekt, von dem das Ereignis ausgelöst wurde. </param>
        /// <param name="xE"> Ereignisdaten. </param>
        private void lanveNiaBrowseGridAnzeigeAuswahlDragEnter(
            object xSender,
            System.Windows.Forms.DragEventArgs xE)
        {
            List<BrowseBODragDrop> zBrowseBoDragDrop;

            try
            {
                // Reading the drag data is wrapped in try so that a failed read is treated like
                // missing data.
                zBrowseBoDragDrop = (List<BrowseBODragDrop>)xE.Data.GetData(
                    typeof(List<BrowseBODragDrop>));
            }
            catch (Exception)
            {
                zBrowseBoDragDrop = null;
            }

            // With no data or an empty list the method returns and leaves Effect as it was.
            if (zBrowseBoDragDrop == null || zBrowseBoDragDrop.Count <= 0)
            {
                return;
            }

            // Only the first entry's OriginName is checked. It is compared with the designer Name
            // of the display offer grid: a drag from there is a Move, and any other source, such
            // as this grid during reordering, gets Copy.
            if (zBrowseBoDragDrop[0].OriginName == "lanveNiaBrowseGridAnzeigeAngebot")
            {
                xE.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                xE.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Quersprung-Liste - DragDrop Vorgang
        /// </summary>
        /// <param name="xSender"> Objekt, von dem das Ereignis ausgelöst wurde. </param>
        /// <param name="xE"> Ereignisdaten. </param>
        private void LanveNiaBrowseGridQuersprungAngebot_DragEnter(
            object xSender,
            System.Windows.Forms.DragEventArgs xE)
        {
            // Like the display offer grid, this grid accepts any drag as Move.
            xE.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        /// <summary>
        /// Quersprung-Liste - DragDrop Vorgang
        /// </summary>
        /// <param name="xSender"> Objekt, von dem das Ereignis ausgelöst wurde. </param>
        /// <param name="xE"> Ereignisdaten. </param>
        private void lanveNiaBrowseGridQuersprungAuswahlDragEnter(
            object xSender,
            System.Windows.Forms.DragEventArgs xE)
        {
            List<BrowseBODragDrop> zBrowseBoDragDrop;

            try
            {
                // As in the display handler, a failed read of the drag data counts as no data.
                zBrowseBoDragDrop = (List<BrowseBODragDrop>)xE.Data.GetData(
                    typeof(List<BrowseBODragDrop>));
            }
            catch (Exception)
            {
                zBrowseBoDragDrop = null;
            }

            // With no data or an empty list the handler returns without setting Effect.
            if (zBrowseBoDragDrop == null || zBrowseBoDragDrop.Count <= 0)
            {
                return;
            }

            // A drag whose first entry comes from the cross-jump offer grid is a Move; any other
            // source, including a drag within this grid, gets Copy.
            if (zBrowseBoDragDrop[0].OriginName == "lanveNiaBrowseGridQuersprungAngebot")
            {
                xE.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                xE.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
        }
    }
}
