/*
 * Handles list and menu actions of the scheduling Gantt view. It covers actual-time adjustment and
 * consistency runs for a cost group or cost station, rescheduling a station's queue, opening the
 * scheduling menu, and keeping a machine-list grid in step with the operation store. Each action
 * filters DataStoreManager.ArbeitsgangList by station or group and by state, then hands the result
 * to the scheduling managers, which change the dates. Istanpassung, Konsistenzautomatik and
 * ListItemTerminierung stop early under read-only access. The grid handlers react to cell edits
 * and drag-and-drop by changing release flags or by moving an operation behind its new
 * predecessor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using log4net.Core;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Terminierung.Enums;
using BRIRITOR.Majesty.Updating.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// here all event handling for gantt will be implemented
    /// </summary>
    public static partial class SchedGanttManager
    {
        
        /// <summary>
        /// Picks one actual (IST) operation on the given group or station, adjusts it to the
        /// current time and reschedules from it; the station argument wins when both are passed.
        /// </summary>
        private static void Istanpassung(ubDbiKostgru xKostgru, ubDbiKostst xKostst)
        {
            if (SchedMainManager.NurLeseZugriff)
                return;
            
            // schreibe ggf. eine Meldung
            if (SettingsHelper.BerechtigungenSetting.ISTAnpassungVerhindern.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                // IndexOf above -1 means the current profile is listed in ISTAnpassungVerhindern,
                // so the user gets a warning and nothing is changed.
                MessageBox.Show(TextRessource.ISTAnpassungIstNichtErlaubt, TextRessource.ISTAnpassungNichtErlaubt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Starts as an empty list so that the count checks below still work when both
            // arguments are null; that case ends in the notification further down.
            List<ubBoArbeitsgang> okArbgaenge = new List<ubBoArbeitsgang>();
            ubBoArbeitsgang okArbgang = null;
            if (xKostgru != null)
            {
                // Besides the group ID, an operation must carry a station ID equal to the group ID
                // as a string, must not be finished, and must pass istIstArbgang.
                okArbgaenge = DataStoreManager.ArbeitsgangList.FindAll(xF => ((xF.KostgruItem != null) && (xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID) && (xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID.ToString()) && (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) && (xF.istIstArbgang())));
            }
            if (xKostst != null)
            {
                // Runs after the group filter, so with both arguments set this result replaces the
                // group result.
                okArbgaenge = DataStoreManager.ArbeitsgangList.FindAll(xF => ((xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID) && (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) && (xF.istIstArbgang())));
            }

            if (okArbgaenge.Count == 1)
            {
                okArbgang = okArbgaenge[0];
            }

            if (okArbgaenge.Count > 1)
            {
                // With several running operations, each is adjusted on its own first, and the one
                // whose EndeTermin is latest afterwards is chosen; with A ending 10:00 and B
                // 12:00, B is adjusted again at the end.
                ubBoArbeitsgang myArbgang = new ubBoArbeitsgang();
                foreach (ubBoArbeitsgang ag in okArbgaenge)
                {
                    ArbgangTerminierungsManagerLeitstand arbgangTerminierungsManagerLeitstand =
                        new ArbgangTerminierungsManagerLeitstand(ag, null, false, null, null, false);
                    arbgangTerminierungsManagerLeitstand.Istanpassung(false, true);
                    if (ag.EndeTermin > myArbgang.EndeTermin)
                        myArbgang = ag;
                }
                okArbgang = myArbgang;
            }

            ubBoUndoRedoItem preTermin = null;
            if (okArbgaenge.Count == 0)
            {
                // No IST operation was found, so the earliest-starting unfinished operation on the
                // group or station is used instead; this fallback does not check istIstArbgang.
                List<ubBoArbeitsgang> preTerminArbgaenge =
                    DataStoreManager.ArbeitsgangList.OrderBy(xF => xF.StartTermin).ToList();
                if (SettingsHelper.ExtSetting.IstanpassungFreigegebeneNachVorneZiehen)
                {
                    // Descending on a bool puts released operations first, so a released one
                    // starting at 09:00 beats an unreleased one starting at 08:00.
                    preTerminArbgaenge = preTerminArbgaenge.OrderByDescending(xF => xF.Freigegeben)
                        .ThenBy(xF => xF.StartTermin).ToList();
                }

                if (xKostgru != null)
                    okArbgang =
                        preTerminArbgaenge.FirstOrDefault(xF =>
                            ((xF.KostgruItem != null) && (xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID) &&
                             (xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID) &&
                             (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)));
                if (xKostst != null)
                    okArbgang = preTerminArbgaenge.FirstOrDefault(xF =>
                        ((xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID) &&
                         (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)));
                
                if (okArbgang != null)
                {
                    //Pretermin_UndoRedoItem erzeugen
                    preTermin = UndoRedoManager.UndoRedoItemErzeugen(okArbgang);
                    // The undo item is built before EndeTermin is overwritten, so it holds the old
                    // dates; it goes into the final adjustment manager as its pre-date item.
                    okArbgang.EndeTermin = DateTime.Now;
                }
            }

            // Null here means no candidate matched in any branch or neither argument was given.
            if (okArbgang == null)
            {
                NotificationManager.ShowNotification("Es konnte kein IST-Arbeitsgang auf dieser Kostengruppe/-stelle gefunden werden!", ubEnumHinweisArt.Plausibilitaetsverstoss, false);
                return;
            }
            // Only the fallback path passes a pre-date undo item; for the running-operation paths
            // preTermin stays null.
            ArbgangTerminierungsManagerLeitstand arbgangTerminierungsManagerLeitstand2 = new ArbgangTerminierungsManagerLeitstand(okArbgang, null, false, preTermin, null, false);
            arbgangTerminierungsManagerLeitstand2.Istanpassung(false);
        }

        /// <summary>
        /// Runs the consistency check over all unfinished operations of a group or station; with
        /// both arguments set, the station list is used.
        /// </summary>
        private static void Konsistenzautomatik(ubDbiKostgru xKostgru, ubDbiKostst xKostst)
        {
            bool bDoApsAnschluss = false;
            if (SchedMainManager.NurLeseZugriff)
                return;
            
            // Stays empty when both arguments are null, and the empty list is still handed to the
            // consistency run.
            List<ubBoArbeitsgang> okArbgaenge = new List<ubBoArbeitsgang>();
            if (xKostgru != null)
            {
                okArbgaenge = DataStoreManager.ArbeitsgangList.FindAll(xF => ((xF.KostgruItem != null) &&
                                                                                (xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID) &&
                                                                                (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)));
            }
            if (xKostst != null)
            {
                okArbgaenge = DataStoreManager.ArbeitsgangList.FindAll(xF => ((xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID) &&
                                                                                (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)));
            }

            // A passive group or station switches on the third argument of DoKonsistenzautomatik.
            if ((xKostgru != null) && (xKostgru.ItemKostgru.Passiv)) 
                bDoApsAnschluss = true;

            if ((xKostst != null) && (xKostst.ItemKostst.Passiv)) 
                bDoApsAnschluss = true;

            var konsistenzautomatik = new Konsistenzautomatik();
            konsistenzautomatik.DoKonsistenzautomatik(okArbgaenge, true, bDoApsAnschluss);
        }


        private static void ListItemMenu()
        {
            // Shown modeless and owned by the main form, so it stays above that form and closes
            // with it.
            Form myForm = new lanveNiaTerminierungMenue();
            myForm.Owner = SchedMainManager.HandleForm;
            myForm.Show();
        }

        /// <summary>
        /// always processed first, to preterminate every single operation of machine
        /// </summary>
        /// <param name="xKoststId"></param>
        private static void ListItemTerminierung(string xKoststId)
        {
            // Nothing is scheduled for an empty station ID or under read-only access.
            if(string.IsNullOrEmpty(xKoststId) || SchedMainManager.NurLeseZugriff)
                return;
            // The reference is the earliest-starting operation on the station that is not an IST
            // operation; Multiterminierung schedules the station's operations from it.
            ubBoArbeitsgang refArbgang = DataStoreManager.ArbeitsgangList.OrderBy(xF => xF.StartTermin).FirstOrDefault(xF =>
                ((xF.KoststItem.KoststID == xKoststId) && (xF.istIstArbgang() == false)));

            if (refArbgang == null)
                return;

            ArbgangTerminierungsManagerLeitstand arbgangTerminierungsManagerLeitstand = new ArbgangTerminierungsManagerLeitstand(refArbgang, null, false, null, null, false);

              arbgangTerminierungsManagerLeitstand.Multiterminierung();
              // Redraws the Gantt chart after the dates have changed.
              ManageScheduleGantt.Refresh();
        }

        /// <summary>
        /// read all articles on this machine
        /// </summary>
        /// <param name="xBrowse"></param>
        private static List<ubBoArbeitsgang> LoadMaschinenListeAsync(lanveNiaBrowse xBrowse)
        {
            // Merges the grid's current rows with the operations now in the store for the browse
            // control's machine, keeping the order the user already has and returning the result.
            List<ubBoArbeitsgang> newArbgangList = new List<ubBoArbeitsgang>();;
            // A missing browse control gives null, while the later early exits give an empty list,
            // so callers must handle both.
            if (xBrowse == null)
                return null;
            List<ubBoArbeitsgang> arbgangListe;
            BindingList<ubBoArbeitsgang> browseBoList;

            //Übergabe des Referenz-Parameter aus dem Browse-Control in ein temporäres Objekt...
            object xRef = xBrowse.RefMaschine;
             
            // RefMaschine can hold a station or a group, either as a Dbi wrapper or as a business
            // object; the casts are tried in turn, and an unmatched type leaves the list empty,
            // which clears the grid below.
            ubDbiKostst xKostst = xRef as ubDbiKostst;
            if (xKostst != null)
            {
                newArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem != null) && (xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID)).OrderBy(xF => xF.StartTermin).ToList();
            }
            else
            {
                ubBoKostst myKostst = xRef as ubBoKostst;
                if (myKostst != null)
                {
                    newArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem != null) && (xF.KoststItem.KoststID == myKostst.KoststID)).OrderBy(xF => xF.StartTermin).ToList();;
                }
                else
                {
                    ubDbiKostgru xKostgru = xRef as ubDbiKostgru;
                    if (xKostgru != null)
                    {
                        // The length check keeps Substring from throwing on short preferences;
                        // with the "Gesamt-Maschinenliste" prefix, every operation whose station
                        // belongs to the group is listed, plus every operation in Produzieren.
                        if ((xBrowse.RefBrowseGrid.GridPreference.Length >= 21) && (xBrowse.RefBrowseGrid.GridPreference.Substring(0, 21) == "Gesamt-Maschinenliste"))
                        {
                            newArbgangList  = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KostgruItem != null) && (((xF.KoststItem != null) && (xF.KoststItem.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID)) || xF.Zustand==ubEnumArbgangZustand.Produzieren)).OrderBy(xF => xF.StartTermin).ToList(); ;
                        }
                        else
                            newArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem != null) && (xF.KoststItem.KoststID == xKostgru.ItemKostgru.KostgruID)).OrderBy(xF => xF.StartTermin).ToList(); ;
                    }
                    else
                    {
                        ubBoKostgru myKostgrupe = xRef as ubBoKostgru;
                        if (myKostgrupe != null)
                        {
                            if ((xBrowse.RefBrowseGrid.GridPreference.Length >= 21) && (xBrowse.RefBrowseGrid.GridPreference.Substring(0, 21) == "Gesamt-Maschinenliste"))
                            {
                                newArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KostgruItem != null) && (((xF.KoststItem != null) && (xF.KoststItem.KostgruItem.KostgruID == myKostgrupe.KostgruID)) || xF.Zustand == ubEnumArbgangZustand.Produzieren)).OrderBy(xF => xF.StartTermin).ToList(); ;
                            }
                            else
                                newArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem != null) && (xF.KoststItem.KoststID == myKostgrupe.KostgruID)).OrderBy(xF => xF.StartTermin).ToList();;
                        }
                    }
                }
            }

            // Built fresh so the grid's own list is only read here, never changed.
            arbgangListe = new List<ubBoArbeitsgang>();
            // A disposing control or one without a grid returns an empty list before the grid is
            // touched.
            if ((xBrowse.Disposing) ||
                (xBrowse.IsDisposed) ||
                (xBrowse.RefBrowseGrid == null))
            {
                return arbgangListe;
            }           
            // Only a BindingList of operations can be merged; any other list type yields an empty
            // result.
            browseBoList = xBrowse.RefBrowseGrid.RefList as BindingList<ubBoArbeitsgang>;
            if (browseBoList == null)
                return arbgangListe;
            arbgangListe.AddRange(browseBoList);

            // Operations are matched by order number (Betaufnr) plus position number (Arbposnr),
            // not by reference; new ones go in at their index in the start-sorted store list, or
            // at the end if that index is past the current count.
            for (int i = 0; i < newArbgangList.Count; i++)
            {
                if (arbgangListe

                        .FirstOrDefault(xF =>
                            (xF.BetaufItem.Betaufnr == newArbgangList[i].BetaufItem.Betaufnr) &&
                            (xF.Arbposnr == newArbgangList[i].Arbposnr)) == null)

                {
                    ubBoArbeitsgang ag = newArbgangList[i];
                    if (ag != null)
                        if (newArbgangList.IndexOf(ag) < arbgangListe.Count)
                        {
                            // With rows [A,B] and store list [C,A], C is missing and has index 0,
                            // so it is inserted first, giving [C,A,B].
                            arbgangListe.Insert ( newArbgangList.IndexOf(ag), ag);
                        }
                        else
                        {
                            arbgangListe.Add(ag);
                        }

                    ;
                }
            }
            // Runs backwards so that removing a row does not shift the rows still to be checked;
            // in the example B is no longer in the store list, giving [C,A].
            for (int i = arbgangListe.Count - 1; i >= 0; i--)
            {
                var refArbgang = arbgangListe[i];
                {
                    // Null rows are kept; only rows with no key match in the store list are
                    // removed.
                    if (refArbgang!= null
                       && (newArbgangList

                        .FirstOrDefault(xF =>
                            (xF.BetaufItem.Betaufnr == refArbgang.BetaufItem.Betaufnr) &&
                            (xF.Arbposnr == refArbgang.Arbposnr)) == null))                    
                        arbgangListe.Remove(refArbgang);
                }
            }
                
            return arbgangListe;
        }

        /// <summary>
        /// sets the release of the article's operations on the machine
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private static void RefBrowseGrid_OnCellEndEdited(object xSender, EventArgs xE)
        {
            //Weiterverarbeiten...
            var myE = xE as lanveNiaBrowseGrid.CellEndEditEventArgs;
            // Only the Freigeben column is handled, compared case-insensitively through ToUpper.
            if (myE == null) return;
            if (myE.PropertyName.ToUpper() != "FREIGEBEN") return;
            object editObject = myE.DataObject;
            var freigabeItem = editObject as ubBoBetaufFreigabe;
            if (freigabeItem == null) return;

            // All unfinished operations of the same production order on the edited station get the
            // new release flag; finished ones keep theirs.
            var loadedArbgaenge = freigabeItem.BetaufItem.ArbgangListe.FindAll(xF => xF.KoststItem.KoststID == freigabeItem.Kostenstelle.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
            foreach (ubBoArbeitsgang myArbgang in loadedArbgaenge)
            {
                // The cast requires the edited value to be a bool and throws otherwise.
                myArbgang.Freigegeben = (bool)myE.NewValue;
            }
            // Redraws the whole GUI so the changed release flags show in every view.
            SchedMainManager.RefreshGui();
        }

        /// <summary>
        /// sort new itemPosition in machine list
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private static void RefBrowseGridItemDragDropEvent(object xSender, EventArgs xE)
        {
            // Drag-and-drop only reschedules when the permanent APS run for machine lists is
            // switched on.
            if(!SettingsHelper.ExtSetting.PermanenterApsLaufMaschinenlisteAktiv)
                return;
            var browseGrid = xSender as lanveNiaBrowseGrid;
            if (browseGrid == null)
                return;
            var dragDropEventEargs = xE as lanveNiaBrowseGrid.ubItemDragDropEventArgs;
            if (dragDropEventEargs == null)
                return;
            var itemList = browseGrid.RefList;
            ubBoArbeitsgang browseArbgang = null;
            // The condition needs NewIndex of at least 1, so only an item dropped at index 0 has
            // no predecessor and starts at the current time.
            if (dragDropEventEargs.DragDropItem.NewIndex - 1 >= 0)
            {
                // The row before the drop position is the predecessor; if it is not an operation,
                // browseArbgang stays null.
                browseArbgang = itemList[dragDropEventEargs.DragDropItem.NewIndex - 1] as ubBoArbeitsgang;
            }
            var refArbgang = dragDropEventEargs.DragDropItem.RefBrowseBO as ubBoArbeitsgang;
            if (refArbgang == null)
                return;
            // The moved operation starts where its predecessor ends, or at the current time when
            // there is none.
            refArbgang.StartTermin = browseArbgang?.EndeTermin ?? DateTime.Now;

            TerminierungsManagerLeitstand terminierungsManagerLeitstand = new TerminierungsManagerLeitstand(refArbgang);
            // Forward scheduling without connection from the new start date, then a manual move
            // with the single APS run flag set, shifts the operation and its dependants.
            terminierungsManagerLeitstand.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
            terminierungsManagerLeitstand.AnschlussVariante.Anschluss = false;
            terminierungsManagerLeitstand.StartTerminierung(false,false,null);
            ArbgangTerminierungsManagerLeitstand arbgangTerminierungsManagerLeitstand = new ArbgangTerminierungsManagerLeitstand(refArbgang, null, false, null, null, false);
            arbgangTerminierungsManagerLeitstand.EinzelApsLaufAktiv = true;
            arbgangTerminierungsManagerLeitstand.ArbgangMovingManuell(ArbeitsgangHelper.GetLogicalSchiebeArt(refArbgang),new ubBoAnschlussvariante(), new ubBoFolgeArbeitsgaengeSchieben(), new ubBoSchiebeVarianteStruktur(), false,false);
            // Clears the grid's reorder flag once the move has been applied.
            browseGrid.HasReordered = false;

        }
    }
}
