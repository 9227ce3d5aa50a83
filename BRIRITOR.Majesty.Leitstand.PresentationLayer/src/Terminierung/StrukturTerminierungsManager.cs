/*
 * Moves the operations of production orders linked through an order structure so that they fit
 * around one reference order. StrukturTerminierung stores the call options in static fields and
 * then runs up to two walks. The downward walk places operations of subordinate orders backward,
 * so that they end before the reference starts. The upward walk places operations of superordinate
 * orders forward, so that they start after the reference ends. Each walk handles the direct
 * neighbours and then recurses through further levels, using each placed operation as the anchor
 * for the next. A modal conflict dialog can interrupt a walk, and its checkbox can suppress later
 * dialogs through a shared static flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung
{
    /// <summary>
    /// The helper methods read the static fields below rather than parameters, so they only see the
    /// right options after StrukturTerminierung has set them.
    /// </summary>
    public static class StrukturTerminierungsManager
    {
        /// <summary>
        /// When true, the upward walk may switch its reference to the latest-ending unfinished
        /// operation among a parent's children, so the parent is not started before all of its
        /// component orders end.
        /// </summary>
        private static bool _Plausiblitaetscheck;
        /// <summary>
        /// Handed to every conflict dialog opened during a run.
        /// </summary>
        private static ubEnumSchiebeArt _SchiebeArt;
        /// <summary>
        /// Together with the extended setting PermanenterApsLaufKonfliktmanagerAktiv, this decides
        /// whether conflict dialogs can open at all.
        /// </summary>
        private static bool _EinzelApsLaufAktiv;
        /// <summary>
        /// Read by the recursive walks and by BaAufSelberEbeneVerschieben, which receive no variant
        /// parameter, and passed on to the conflict dialogs.
        /// </summary>
        private static ubBoSchiebeVarianteStruktur _SchiebeVarianteStruktur;
        /// <summary>
        /// Only the checkbox handler assigns this. Nothing in this class resets it, so once it is
        /// set, conflict dialogs stay suppressed in later runs as well.
        /// </summary>
        private static bool _ContinueWithoutKonfliktmanager;

        /// <summary>
        /// Struktur Terminierung für einen Betriebsauftrag
        /// </summary>
        public static void StrukturTerminierung(ubEnumSchiebeArt xSchiebeart, ubBoSchiebeVarianteStruktur xSchiebeVarianteStruktur, ubBoBetauf xRefBetauf, ubBoUndoRedoItem xUndoItem, bool xWithPlausiCheck, bool xEinzelApsLaufAktiv = false)
        {
            // These are stored before either walk begins because the helpers and dialogs read them
            // from here. Each call overwrites the values of the previous call.
            _Plausiblitaetscheck = xWithPlausiCheck;
            _SchiebeArt = xSchiebeart;
            _EinzelApsLaufAktiv = xEinzelApsLaufAktiv;
            _SchiebeVarianteStruktur = xSchiebeVarianteStruktur;

            // The flags are checked independently. AlleAnderen enables both walks, and the
            // downward walk always runs first.
            if (xSchiebeVarianteStruktur.NurDieUnterGeordneten || xSchiebeVarianteStruktur.AlleAnderen)
            {
                // A true flag makes the walk stop, within each order, at the first operation whose
                // KoststItem or KostgruItem is not passive.
                UnterGeordneteBaVerschieben(xSchiebeart == ubEnumSchiebeArt.PassiveMitschieben, xSchiebeVarianteStruktur, xRefBetauf, xUndoItem);
            }

            if (xSchiebeVarianteStruktur.NurDieUeberGeordneten || xSchiebeVarianteStruktur.AlleAnderen)
            {
                UeberGeordneteBaVerschieben(xSchiebeart == ubEnumSchiebeArt.PassiveMitschieben, xSchiebeVarianteStruktur, xRefBetauf, xUndoItem);
            }
        }

        /// <summary>
        /// Untergeordnete Betriebsaufträge (b. auf – Kundenauftrag bis KP3) terminieren (auch gleich Ebene)
        /// </summary>
        private static void UnterGeordneteBaVerschieben(bool xNurPassive, ubBoSchiebeVarianteStruktur xSchiebeVarianteStruktur, ubBoBetauf xRefBetauf, ubBoUndoRedoItem xUndoItem)
        {
            // The earliest-starting operation of the reference order is the anchor, and children
            // are placed to end before it. If the reference order has no operations, RefAfo stays
            // null and no child is moved or recursed into.
            ubBoArbeitsgang RefAfo = null;
            if (xRefBetauf.ArbgangListe.Count > 0)
                RefAfo = xRefBetauf.ArbgangListe.OrderBy(xF => xF.StartTermin).ElementAt(0);

            // RefAfo is declared outside this loop and advances with every placed operation. After
            // the first child, it therefore points at the last operation placed for the previous
            // child, not at the reference order.
            foreach (var childItem in xRefBetauf.StrukturItemConnected.ChildrenBetaufs)
            {
                if (RefAfo != null)
                {
                    // The operations are taken from the global DataStoreManager list, matched by
                    // order number, with finished ones left out. The descending Arbposnr order
                    // walks from the last position back to the first, so each operation can be
                    // placed before the one that follows it.
                    var ChildArbgaengeToMove = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == childItem.Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(x => x.Arbposnr).ToList();

                    // When this check hits continue, the child is skipped entirely, including the
                    // recursion into its own children at the end of the loop body.
                    if (xSchiebeVarianteStruktur.LueckenErstFuellen && ChildArbgaengeToMove.Count > 0)
                    {
                        // After the descending sort, the first list element is the highest position.
                        // If it already ends before the reference starts, the child order fits and
                        // stays untouched.
                        if (ChildArbgaengeToMove[0].EndeTermin < RefAfo.StartTermin)
                        {
                            continue;
                        }
                    }

                    foreach (var childArbgang in ChildArbgaengeToMove)
                    {

                        if (xNurPassive)
                        {
                            // This uses break rather than continue: the non-passive operation and
                            // all lower positions of this child stay where they are, but the
                            // recursion below still runs.
                            if (!childArbgang.KoststItem.Passiv)
                                break;
                            if (!childArbgang.KostgruItem.Passiv)
                                break;
                        }

                        // Operations for which istIstArbgang is true are not moved. They become
                        // the new anchor, so that earlier positions are placed before them.
                        if (childArbgang.istIstArbgang())
                        {
                            RefAfo = childArbgang;
                            continue;
                        }

                        // The undo item is created before any date changes so that it captures the
                        // old state. It is added to the group only after the operation has been
                        // scheduled.
                        ubBoUndoRedoItem ccUndoRedoItem = UndoRedoManager.UndoRedoItemErzeugen(childArbgang);

                        var terminaufsetzung = ubEnumTerminierungsart.Rueckwaerts;
                        // In the downward direction, overlap is decided by the reference's factor,
                        // whereas the upward walk uses the factor of the moved operation.
                        var ueberlappungsfaktorBeruecksichtigen = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && (RefAfo.Ueberlappungsfaktor > 0);

                        // A passive operation in this case starts together with the reference and
                        // is scheduled forward. RefAfo is not advanced here, so the next position
                        // is placed against the same anchor.
                        if (ueberlappungsfaktorBeruecksichtigen && SettingsHelper.ExtSetting.UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen && childArbgang.KoststItem.Passiv)
                        {
                            childArbgang.StartTermin = RefAfo.StartTermin;
                            new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);
                            xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                            continue;
                        }

                        if (!ueberlappungsfaktorBeruecksichtigen)
                        {
                            // For example, if the reference starts at 10:00 with a 30 min
                            // Wartezeit and this operation has a 15 min Liegezeit, it ends at
                            // 09:15. The backward run below then computes its start.
                            childArbgang.EndeTermin = RefAfo.StartTermin.AddTicks(RefAfo.Wartezeit.Ticks * -1).AddTicks(childArbgang.Liegezeit.Ticks * -1);
                        }
                        else
                        {
                            // The backward run from the reference start gives a provisional
                            // schedule. The start is then replaced by what
                            // StartTerminInklusiveUeberlappungsfaktor returns for the reference's
                            // factor, and the final run goes forward from that start.
                            childArbgang.EndeTermin = RefAfo.StartTermin;
                            new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts }.StartTerminierung(true, false);
                            childArbgang.StartTermin = childArbgang.StartTerminInklusiveUeberlappungsfaktor(RefAfo.Ueberlappungsfaktor);
                            terminaufsetzung = ubEnumTerminierungsart.Vorwaerts;
                        }

                        // A stopped operation is released again when the STOPAFOS firm parameter
                        // reads "N" or when its Gutmenge is zero or below; otherwise it keeps its
                        // stopped state.
                        if (childArbgang.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt && ((FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N") || childArbgang.Gutmenge <= 0))
                        {
                            childArbgang.Zustand = ubEnumArbgangZustand.Freigegeben;
                        }
                        // The final run goes backward without overlap and forward with overlap.
                        new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = terminaufsetzung }.StartTerminierung(true, false);

                        // The dialog opens only in a single APS run with the permanent conflict
                        // manager setting on, when scheduling left a KonfliktArbeitsgang, the
                        // KoststItem is not group-planned and the user has not chosen to continue
                        // without it. ShowDialog is modal, so the walk waits until the dialog
                        // closes.
                        if (!_ContinueWithoutKonfliktmanager && _EinzelApsLaufAktiv && SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerAktiv && childArbgang.KonfliktArbeitsgang != null && !childArbgang.KoststItem.Gruppenplanung)
                        {
                            var frm = new lanveNiaAdvancedPlanningSystemKonfliktmanager(childArbgang, _SchiebeArt, ubEnumVorgaengerNachfolger.Vorgaenger, xSchiebeVarianteStruktur);
                            frm.ContinueWithoutKonfliktmanagerChanged += PermApsKonfliktManagerContinueWithoutKonfliktmanagerChanged;
                            frm.ShowDialog(SchedMainManager.HandleForm);
                        }


                        // The placed operation becomes the anchor for the next lower position.
                        RefAfo = childArbgang;
                        xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                    }

                    // The reference order is passed on unchanged, so grandchildren are anchored to
                    // the earliest operation of the reference order again rather than to the child
                    // just moved.
                    UnterGeordneteBaVerschiebenRekursiv(xNurPassive, childItem, xRefBetauf, xUndoItem);
                }

            }
        }

        /// <summary>
        /// Subscribed on each conflict dialog. A sender that is not a CheckBox is ignored, and a
        /// checked box suppresses all later dialogs.
        /// </summary>
        private static void PermApsKonfliktManagerContinueWithoutKonfliktmanagerChanged(object xSender, EventArgs xE)
        {
            var cb = xSender as CheckBox;
            if (cb == null) return;
            _ContinueWithoutKonfliktmanager = cb.Checked;
        }

        /// <summary>
        /// xParentBa supplies the orders to move, and xRefBa supplies the anchor. Unlike the top
        /// level, there is no gap check, and operations for which istIstArbgang is true are
        /// filtered out instead of becoming anchors.
        /// </summary>
        private static void UnterGeordneteBaVerschiebenRekursiv(bool xNurPassive, ubBoBetauf xParentBa, ubBoBetauf xRefBa, ubBoUndoRedoItem xUndoItem)
        {
            // The anchor is recomputed on every call as the earliest-starting operation of the
            // reference order.
            ubBoArbeitsgang RefAfo = null;
            if (xRefBa.ArbgangListe.Count > 0)
                RefAfo = xRefBa.ArbgangListe.OrderBy(xF => xF.StartTermin).ElementAt(0);

            foreach (var childItem in xParentBa.StrukturItemConnected.ChildrenBetaufs)
            {
                // The reference order itself is skipped if it appears among the children, so it is
                // neither moved nor descended into here.
                if (childItem.Betaufnr == xRefBa.Betaufnr)
                    continue;

                if (RefAfo != null)
                {
                    // Only operations for which istIstArbgang is false are taken. There is no
                    // Zustand filter at this level, and none of these operations becomes an anchor
                    // through the istIstArbgang branch.
                    var ChildArbgaengeToMove = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == childItem.Betaufnr && !xF.istIstArbgang()).OrderByDescending(x => x.Arbposnr).ToList();

                    foreach (var childArbgang in ChildArbgaengeToMove)
                    {

                        if (xNurPassive)
                        {
                            if (!childArbgang.KoststItem.Passiv)
                                break;
                            if (!childArbgang.KostgruItem.Passiv)
                                break;
                        }

                        ubBoUndoRedoItem ccUndoRedoItem = UndoRedoManager.UndoRedoItemErzeugen(childArbgang);

                        var terminaufsetzung = ubEnumTerminierungsart.Rueckwaerts;
                        // As at the top level, the reference's factor decides whether overlap
                        // applies.
                        var ueberlappungsfaktorBeruecksichtigen = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && (RefAfo.Ueberlappungsfaktor > 0);

                        if (ueberlappungsfaktorBeruecksichtigen && SettingsHelper.ExtSetting.UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen && childArbgang.KoststItem.Passiv)
                        {
                            childArbgang.StartTermin = RefAfo.StartTermin;
                            new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);
                            xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                            continue;
                        }

                        if (!ueberlappungsfaktorBeruecksichtigen)
                        {
                            // This uses the same formula as the top level: the reference start
                            // minus the reference's Wartezeit and this operation's Liegezeit.
                            childArbgang.EndeTermin = RefAfo.StartTermin.AddTicks(RefAfo.Wartezeit.Ticks * -1).AddTicks(childArbgang.Liegezeit.Ticks * -1);
                        }
                        else
                        {
                            childArbgang.EndeTermin = RefAfo.StartTermin;
                            new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts }.StartTerminierung(true, false);
                            childArbgang.StartTermin = childArbgang.StartTerminInklusiveUeberlappungsfaktor(RefAfo.Ueberlappungsfaktor);
                            terminaufsetzung = ubEnumTerminierungsart.Vorwaerts;
                        }

                        if (childArbgang.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt && ((FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N") || childArbgang.Gutmenge <= 0))
                        {
                            childArbgang.Zustand = ubEnumArbgangZustand.Freigegeben;
                        }
                        new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = terminaufsetzung }.StartTerminierung(true, false);

                        // The dialog uses the static variant, since this method has no variant
                        // parameter.
                        if (!_ContinueWithoutKonfliktmanager && _EinzelApsLaufAktiv && SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerAktiv && childArbgang.KonfliktArbeitsgang != null && !childArbgang.KoststItem.Gruppenplanung)
                        {
                            var frm = new lanveNiaAdvancedPlanningSystemKonfliktmanager(childArbgang, _SchiebeArt, ubEnumVorgaengerNachfolger.Vorgaenger, _SchiebeVarianteStruktur);
                            frm.ContinueWithoutKonfliktmanagerChanged += PermApsKonfliktManagerContinueWithoutKonfliktmanagerChanged;
                            frm.ShowDialog(SchedMainManager.HandleForm);
                        }


                        // The placed operation anchors the next lower position of this child.
                        RefAfo = childArbgang;
                        xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                    }
                }

                // The recursion runs for every child, outside the RefAfo check, and ends at orders
                // that have no children.
                UnterGeordneteBaVerschiebenRekursiv(xNurPassive, childItem, xRefBa, xUndoItem);
            }
        }

        /// <summary>
        /// Übergeordnete Betriebsaufträge (b. auf – KP5-Betriebsauftrag bis Kundenauftrag ) terminieren (auch gleiche Ebene)
        /// </summary>
        private static void UeberGeordneteBaVerschieben(bool xNurPassive, ubBoSchiebeVarianteStruktur xSchiebeVarianteStruktur, ubBoBetauf xRefBetauf, ubBoUndoRedoItem xUndoItem)
        {
            // The latest-ending operation of the reference order is the anchor, and parents start
            // after it. If the reference order has no operations, nothing is moved upward.
            ubBoArbeitsgang RefAfo = null;
            if (xRefBetauf.ArbgangListe.Count > 0)
                RefAfo = xRefBetauf.ArbgangListe.OrderBy(xF => xF.EndeTermin).Last();
            if (RefAfo == null)
                return;

            // The parents are taken from RefAfo's order, which is the reference order at this
            // point. RefAfo carries over from one parent to the next.
            foreach (var parentItem in RefAfo.BetaufItem.StrukturItemConnected.ParentBetaufs)
            {
                if (RefAfo != null)
                {
                    if (_Plausiblitaetscheck)
                    {
                        // With several children, any child whose latest unfinished operation ends
                        // later becomes the anchor. For example, if the reference ends at 14:00
                        // and a sibling's last operation ends at 16:00, the parent is anchored at
                        // 16:00. This check runs only at this level.
                        if (parentItem.StrukturItemConnected.ChildrenBetaufs.Count > 1)
                        {
                            foreach (var childItem in parentItem.StrukturItemConnected.ChildrenBetaufs)
                            {
                                if (childItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.EndeTermin).Count() > 0)
                                {
                                    if (childItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.EndeTermin).ElementAt(0).EndeTermin > RefAfo.EndeTermin)
                                    {
                                        RefAfo = childItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.EndeTermin).ElementAt(0);
                                    }
                                }
                            }
                        }

                    }

                    // The ascending Arbposnr order places the first position first, and each
                    // following position is placed after the previous one.
                    var ParentAfoToMove = parentItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(x => x.Arbposnr).ToList();

                    if (xSchiebeVarianteStruktur.LueckenErstFuellen && ParentAfoToMove.Count > 0)
                    {
                        // If the first position already starts at or after the anchor's end, this
                        // parent is skipped, including the recursion to its own parents.
                        if (ParentAfoToMove[0].StartTermin >= RefAfo.EndeTermin)
                        {
                            continue;
                        }
                    }

                    foreach (var parentArbgang in ParentAfoToMove)
                    {

                        if (xNurPassive)
                        {
                            // The break leaves this operation and all later positions of the
                            // parent where they are.
                            if (!parentArbgang.KoststItem.Passiv)
                                break;
                            if (!parentArbgang.KostgruItem.Passiv)
                                break;
                        }

                        // Operations for which istIstArbgang is true stay fixed and become the
                        // anchor for the following positions.
                        if (parentArbgang.istIstArbgang())
                        {
                            RefAfo = parentArbgang;
                            continue;
                        }

                        // The undo item is created before this operation's start changes.
                        ubBoUndoRedoItem ccUndoRedoItem = UndoRedoManager.UndoRedoItemErzeugen(parentArbgang);

                        // Upward, overlap depends on this operation's own factor, not on the
                        // reference's factor.
                        var ueberlappungsfaktorBeruecksichtigen = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && (parentArbgang.Ueberlappungsfaktor > 0);

                        // A passive operation without its own factor, whose next operation is
                        // active and has a factor, is placed after the reference with transit and
                        // waiting time only. The factor is then applied at the active successor.
                        if (!ueberlappungsfaktorBeruecksichtigen && SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && SettingsHelper.ExtSetting.UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen && parentArbgang.KoststItem.Passiv && parentArbgang.NachAfoItemOhneBedingung != null && !parentArbgang.NachAfoItemOhneBedingung.KoststItem.Passiv && parentArbgang.NachAfoItemOhneBedingung.Ueberlappungsfaktor > 0)
                        {
                            // Example: the reference ends at 12:00 with 15 min transit time and
                            // this operation has 45 min waiting time, so it starts at 13:00.
                            parentArbgang.StartTermin = RefAfo.EndeTermin.AddTicks(RefAfo.Liegezeit.Ticks).AddTicks(parentArbgang.Wartezeit.Ticks);
                            new TerminierungsManagerLeitstand(parentArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);
                            xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                            continue;
                        }

                        // With overlap, the start comes from the anchor's
                        // EndeTerminInklusiveUeberlappungsfaktor for this operation's factor.
                        // Otherwise the gap is the anchor's Liegezeit plus this operation's
                        // Wartezeit, which mirrors the downward formula.
                        parentArbgang.StartTermin = ueberlappungsfaktorBeruecksichtigen ? 
                            RefAfo.EndeTerminInklusiveUeberlappungsfaktor(parentArbgang.Ueberlappungsfaktor) : 
                            RefAfo.EndeTermin.AddTicks(RefAfo.Liegezeit.Ticks).AddTicks(parentArbgang.Wartezeit.Ticks);
                        new TerminierungsManagerLeitstand(parentArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);

                        // The dialog here is opened as successor, unlike the downward walk.
                        if (!_ContinueWithoutKonfliktmanager && _EinzelApsLaufAktiv && SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerAktiv && parentArbgang.KonfliktArbeitsgang != null && !parentArbgang.KoststItem.Gruppenplanung)
                        {
                            var frm = new lanveNiaAdvancedPlanningSystemKonfliktmanager(parentArbgang, _SchiebeArt, ubEnumVorgaengerNachfolger.Nachfolger, _SchiebeVarianteStruktur);
                            frm.ContinueWithoutKonfliktmanagerChanged += PermApsKonfliktManagerContinueWithoutKonfliktmanagerChanged;
                            frm.ShowDialog(SchedMainManager.HandleForm);
                        }

                        // An overlapping operation can end before its anchor. In that case its end
                        // is raised to the anchor's end after scheduling, and its start is left as
                        // it is.
                        if (ueberlappungsfaktorBeruecksichtigen && parentArbgang.EndeTermin < RefAfo.EndeTermin)
                        {
                            parentArbgang.EndeTermin = RefAfo.EndeTermin;
                        }


                        // The placed operation anchors the next position of this parent.
                        RefAfo = parentArbgang;
                        xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                    }

                    // The parent becomes the child of the next level. Neither the plausibility
                    // check nor the gap check applies above this level.
                    UeberGeordneteBaVerschiebenRekursiv(xNurPassive, parentItem, xUndoItem);
                }
            }
        }

        /// <summary>
        /// This follows the same placement rules as UeberGeordneteBaVerschieben. The anchor is the
        /// latest-ending operation of xChildBa as it stands after being moved, and there is no
        /// plausibility or gap check.
        /// </summary>
        private static void UeberGeordneteBaVerschiebenRekursiv(bool xNurPassive, ubBoBetauf xChildBa, ubBoUndoRedoItem xUndoItem)
        {
            ubBoArbeitsgang RefAfo = null;
            if (xChildBa.ArbgangListe.Count > 0)
                RefAfo = xChildBa.ArbgangListe.OrderBy(xF => xF.EndeTermin).Last();

            foreach (var parentItem in xChildBa.StrukturItemConnected.ParentBetaufs)
            {
                if (RefAfo != null)
                {
                    // Unfinished operations are taken in ascending position order, as at the top
                    // level.
                    var ParentAfoToMove = parentItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(x => x.Arbposnr).ToList();

                    foreach (var parentArbgang in ParentAfoToMove)
                    {

                        if (xNurPassive)
                        {
                            if (!parentArbgang.KoststItem.Passiv)
                                break;
                            if (!parentArbgang.KostgruItem.Passiv)
                                break;
                        }

                        if (parentArbgang.istIstArbgang())
                        {
                            RefAfo = parentArbgang;
                            continue;
                        }

                        ubBoUndoRedoItem ccUndoRedoItem = UndoRedoManager.UndoRedoItemErzeugen(parentArbgang);

                        var ueberlappungsfaktorBeruecksichtigen = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && (parentArbgang.Ueberlappungsfaktor > 0);

                        // A passive operation placed without its own factor leaves RefAfo
                        // unchanged for the next position.
                        if (!ueberlappungsfaktorBeruecksichtigen && SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && SettingsHelper.ExtSetting.UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen && parentArbgang.KoststItem.Passiv && parentArbgang.NachAfoItemOhneBedingung != null && !parentArbgang.NachAfoItemOhneBedingung.KoststItem.Passiv && parentArbgang.NachAfoItemOhneBedingung.Ueberlappungsfaktor > 0)
                        {
                            parentArbgang.StartTermin = RefAfo.EndeTermin.AddTicks(RefAfo.Liegezeit.Ticks).AddTicks(parentArbgang.Wartezeit.Ticks);
                            new TerminierungsManagerLeitstand(parentArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);
                            xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                            continue;
                        }

                        // This uses the same start rule as the top level: either the overlap end
                        // of the anchor, or the anchor's end plus its Liegezeit and this
                        // operation's Wartezeit.
                        parentArbgang.StartTermin = ueberlappungsfaktorBeruecksichtigen ?
                            RefAfo.EndeTerminInklusiveUeberlappungsfaktor(parentArbgang.Ueberlappungsfaktor) :
                            RefAfo.EndeTermin.AddTicks(RefAfo.Liegezeit.Ticks).AddTicks(parentArbgang.Wartezeit.Ticks);
                        new TerminierungsManagerLeitstand(parentArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);
                        if (!_ContinueWithoutKonfliktmanager && _EinzelApsLaufAktiv && SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerAktiv && parentArbgang.KonfliktArbeitsgang != null && !parentArbgang.KoststItem.Gruppenplanung)
                        {
                            var frm = new lanveNiaAdvancedPlanningSystemKonfliktmanager(parentArbgang, _SchiebeArt, ubEnumVorgaengerNachfolger.Nachfolger, _SchiebeVarianteStruktur);
                            frm.ContinueWithoutKonfliktmanagerChanged += PermApsKonfliktManagerContinueWithoutKonfliktmanagerChanged;
                            frm.ShowDialog(SchedMainManager.HandleForm);
                        }

                        // The end is raised to the anchor's end when an overlapping operation
                        // would otherwise finish earlier.
                        if (ueberlappungsfaktorBeruecksichtigen && parentArbgang.EndeTermin < RefAfo.EndeTermin)
                        {
                            parentArbgang.EndeTermin = RefAfo.EndeTermin;
                        }

                        RefAfo = parentArbgang;
                        xUndoItem.GruppenItems.Add(ccUndoRedoItem);
                    }

                    // The recursion continues upward until it reaches orders without parents.
                    UeberGeordneteBaVerschiebenRekursiv(xNurPassive, parentItem, xUndoItem);
                }
            }
        }

        /// <summary>
        /// Lines up the unfinished operations of the other children of each parent back to back,
        /// starting where this order's earliest unfinished operation starts. No undo items are
        /// recorded, and neither the passive-only rule nor overlap is applied.
        /// </summary>
        private static void BaAufSelberEbeneVerschieben(ubBoBetauf xBetriebsauftrag, ubBoUndoRedoItem xUndoItem)
        {
            // This holds the earliest-starting unfinished operation of the order. Without one,
            // nothing is moved.
            var lastParentAfo = xBetriebsauftrag.ArbgangListe.OrderBy(xF => xF.StartTermin).FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
            if (lastParentAfo == null)
                return;
            // The target carries over from operation to operation and from sibling to sibling. For
            // example, if the target is 08:00 and the first operation ends at 10:00 after the
            // forward run, the next one starts at 10:00.
            var target = lastParentAfo.StartTermin;
            foreach (var parentItem in xBetriebsauftrag.StrukturItemConnected.ParentBetaufs)
            {
                foreach (var childItem in parentItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    // The order itself is skipped, so only its siblings are moved.
                    if (childItem.Betaufnr == xBetriebsauftrag.Betaufnr)
                        continue;
                    // Operations are taken in ArbgangListe order, not sorted by position.
                    foreach (var childArbgang in childItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                    {
                        // Operations for which istIstArbgang is true are skipped and leave the
                        // target unchanged.
                        if (childArbgang.istIstArbgang())
                            continue;

                        childArbgang.StartTermin = target;
                        new TerminierungsManagerLeitstand(childArbgang) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts }.StartTerminierung(true, false);
                        target = childArbgang.EndeTermin;

                        // The conditions match those in the walks, and the dialog is opened as
                        // successor.
                        if (!_ContinueWithoutKonfliktmanager && _EinzelApsLaufAktiv && SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerAktiv && childArbgang.KonfliktArbeitsgang != null && !childArbgang.KoststItem.Gruppenplanung)
                        {
                            var frm = new lanveNiaAdvancedPlanningSystemKonfliktmanager(childArbgang, _SchiebeArt, ubEnumVorgaengerNachfolger.Nachfolger, _SchiebeVarianteStruktur);
                            frm.ContinueWithoutKonfliktmanagerChanged += PermApsKonfliktManagerContinueWithoutKonfliktmanagerChanged;
                            frm.ShowDialog(SchedMainManager.HandleForm);
                        }

                    }
                }
            }
        }

    }
}
