using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung
{
    /// <summary>
    /// Stellt Methoden für die Vorgänger- und Nachfolgerterminierung bereit.
    /// </summary>
    public static class VorgaengerNachfolgerTerminierungsmanager
    {
        /// <summary>
        /// Methode zur Verschiebung der Nachfolger eines ubBoArbeitsgang-Objektes.
        /// </summary>
        /// <param name="xTerminierung">Terminierungsart</param>
        /// <param name="xRefVorgaenger">Vorgängerarbeitsgang</param>
        /// <param name="xUndoItem">Undo Liste</param>
        /// <param name="xBetaufList">Liste der bereits behandelten Betaufnrs</param>
        /// <param name="xIstArbgang">Arbeitsgang welcher schon ins Planungsboard gezogen wurde</param>
        public static void NachfolgerTerminierung(ubEnumTerminierung xTerminierung, ubBoArbeitsgang xRefVorgaenger, 
            ubBoUndoRedoItem xUndoItem, List<long> xBetaufList, ubBoArbeitsgang xIstArbgang)
        {
            // Delegates with xNurPassive false and no options, so the settings in ExtSetting
            // decide past scheduling and pulling forward.
            NachfolgerTerminierung(xTerminierung, xRefVorgaenger, xUndoItem, xBetaufList, xIstArbgang, false, null, null);
        }

        /// <summary>
        /// Methode zur Verschiebung der Nachfolger eines ubBoArbeitsgang-Objektes.
        /// </summary>
        /// <param name="xTerminierung">Terminierungsart</param>
        /// <param name="xRefVorgaenger">Vorgängerarbeitsgang</param>
        /// <param name="xUndoItem">Undo Liste</param>
        /// <param name="xBetaufList">Liste der bereits behandelten Betaufnrs</param>
        /// <param name="xIstArbgang">Arbeitsgang welcher schon ins Planungsboard gezogen wurde</param>
        /// <param name="xNurPassive">Alle Arbeitsgänge betrachten odr nur die passiven</param>
        public static void NachfolgerTerminierung(ubEnumTerminierung xTerminierung, ubBoArbeitsgang xRefVorgaenger,
            ubBoUndoRedoItem xUndoItem, List<long> xBetaufList, ubBoArbeitsgang xIstArbgang, bool xNurPassive)
        {
            // Delegates without options; both option sets fall back to the ExtSetting values.
            NachfolgerTerminierung(xTerminierung, xRefVorgaenger, xUndoItem, xBetaufList, xIstArbgang, xNurPassive, null, null);
        }

        /// <summary>
        /// Methode zur Verschiebung der Nachfolger eines ubBoArbeitsgang-Objektes.
        /// </summary>
        /// <param name="xTerminierung">Terminierungsart</param>
        /// <param name="xRefVorgaenger">Vorgängerarbeitsgang</param>
        /// <param name="xUndoItem">Undo Liste</param>
        /// <param name="xBetaufList">Liste der bereits behandelten Betaufnrs</param>
        /// <param name="xIstArbgang">Arbeitsgang welcher schon ins Planungsboard gezogen wurde</param>
        /// <param name="xNurPassive">Alle Arbeitsgänge betrachten odr nur die passiven</param>
        /// <param name="xTerminierungsoptionen">Gültige Terminierungsoptionen [optional]</param>
        public static void NachfolgerTerminierung(ubEnumTerminierung xTerminierung, ubBoArbeitsgang xRefVorgaenger,
            ubBoUndoRedoItem xUndoItem, List<long> xBetaufList, ubBoArbeitsgang xIstArbgang, bool xNurPassive, ubTerminierungsOptionen xTerminierungsoptionen)
        {
            // Delegates without Konsistenzautomatik options, so pulling own operations forward
            // follows KonsistenzautomatikEigeneArbeitsgaengeVorziehen.
            NachfolgerTerminierung(xTerminierung, xRefVorgaenger, xUndoItem, xBetaufList, xIstArbgang, xNurPassive, xTerminierungsoptionen, null);
        }
        /// <summary>
        /// Methode zur Verschiebung der Nachfolger eines ubBoArbeitsgang-Objektes.
        /// </summary>
        /// <param name="xTerminierung">Terminierungsart</param>
        /// <param name="xRefVorgaenger">Vorgängerarbeitsgang</param>
        /// <param name="xUndoItem">Undo Liste</param>
        /// <param name="xBetaufList">Liste der bereits behandelten Betaufnrs</param>
        /// <param name="xIstArbgang">Arbeitsgang welcher schon ins Planungsboard gezogen wurde</param>
        /// <param name="xNurPassive">Alle Arbeitsgänge betrachten odr nur die passiven</param>
        /// <param name="xTerminierungsoptionen">Gültige Terminierungsoptionen [optional]</param>
        /// <param name="xKonsistenzAutomatikOptionen">Gültige Optionen der Konsistenzautomatik[optional]</param>
        public static void NachfolgerTerminierung(ubEnumTerminierung xTerminierung, ubBoArbeitsgang xRefVorgaenger, 
            ubBoUndoRedoItem xUndoItem, List<long> xBetaufList, ubBoArbeitsgang xIstArbgang, bool xNurPassive,
            ubTerminierungsOptionen xTerminierungsoptionen = null, ubKonsistenzAutomatikOptionen xKonsistenzAutomatikOptionen = null)
        {
                // Explicit options win over the global settings; a null options object falls back
                // to ExtSetting through the null-conditional and ?? operators.
                bool hatInVergangenheitVerschoben = xTerminierungsoptionen?.StartVonPlanBAInVergangenheit ?? SettingsHelper.ExtSetting.IstanpassungInVergangenheitZulassen;
                bool hatEigeneArbeitsgaengeVorgezogen = xKonsistenzAutomatikOptionen?.EigeneArbeitsgaengeVorziehen ?? SettingsHelper.ExtSetting.KonsistenzautomatikEigeneArbeitsgaengeVorziehen;
                // Wurde Arbeitsgang ausgelassen, so wird kompletter Vorgang ignoriert
                if (xRefVorgaenger == null)
                {
                    return;
                }

                // The working predecessor moves forward through the loop, so each successor is
                // chained to the one handled before it, not always to xRefVorgaenger.
                ubBoArbeitsgang vorgaenger = xRefVorgaenger;

                // Alle Arbeitsgänge bearbeiten, die nach dem Vorgängerarbeitsgang angelegt sind
                foreach (ubBoArbeitsgang ag in vorgaenger.ArbeitsgangListe.FindAll(xF => xF.Arbposnr > vorgaenger.Arbposnr && xF.ID != vorgaenger.ID && xF.KoststItem.KoststID != xIstArbgang.KoststItem.KoststID && !xF.Fixiert && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).ToList())
                {
                    // Successors are sorted by Arbposnr, so in passive-only mode the first active
                    // operation, or passive one in an active group, ends the whole chain instead
                    // of being skipped.
                    if (xNurPassive && (ag.KoststItem.Passiv == false || (ag.KoststItem.Passiv && ag.KostgruItem.Passiv == false)))
                        break;

                    // ist ag ein IstPosArbgang, so ist der Vorgaenger dieses IstPosArbgang der relevante
                    if (ag.istIstArbgang())
                    {
                        // An actual-position operation is not moved, but it becomes the reference
                        // for later successors, so they line up behind its real times.
                        vorgaenger = ag;
                        continue;
                    }   
                    else if(xTerminierungsoptionen != null && xTerminierungsoptionen.SchiebeArt == ubEnumSchiebeArt.BeiLinksNachfuellenHalten && ag.StartTermin > vorgaenger.EndeTermin)
                    {
                        // With VorgaengerBisNaechsterHalt, a successor that already starts after
                        // the predecessor ends is left alone, but it does not become the new
                        // predecessor.
                        continue;
                    }

                    

                    // The undo snapshot is taken before any date changes, so undo restores the
                    // state from before rescheduling.
                    ubBoUndoRedoItem undoItem = UndoRedoManager.UndoRedoItemErzeugen(ag);
                    
                    // Overlap is used only when the setting is on and the operation has a positive
                    // factor; a factor of zero keeps strict end-to-start chaining.
                    bool useUeberlappung = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && ag.Ueberlappungsfaktor > 0;

                    // Darf der Ablieferungsüberlappungsfaktor bei passiven Arbeitsgängen anders verwendet werden? Wenn ja, dann verwende für passive den Faktor des nächsten aktiven,
                    // dadurch wird der erste aktive AG auch versucht mit dem Ablieferungsüberlappungsfaktor auf den Vorgänger zu legen.
                    if (!useUeberlappung && SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen
                        && SettingsHelper.ExtSetting.UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen
                        && ag.KoststItem.Passiv == true
                        && ag.NachAfoItemOhneBedingung != null
                        && ag.NachAfoItemOhneBedingung.KoststItem.Passiv == false
                        && ag.NachAfoItemOhneBedingung.Ueberlappungsfaktor > 0)
                    {
                        // A passive operation is placed directly behind the predecessor: for
                        // example, end 10:00 plus 30 min wait time plus 15 min idle time gives a
                        // start of 10:45. The vorgaenger variable is not updated in this branch.
                        ag.StartTermin = vorgaenger.EndeTermin.AddTicks(vorgaenger.Liegezeit.Ticks).AddTicks(ag.Wartezeit.Ticks);

                        // Terminiere den Arbeitsgang daraufhin neu.
                        var terminiereNeu = new TerminierungsManagerLeitstand(ag)
                        {
                            TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts
                        };

                        terminiereNeu.StartTerminierung(true, false);

                        // No null check on xUndoItem here, unlike the other branch, so callers
                        // must pass an undo item when this path can run.
                        xUndoItem.GruppenItems.Add(undoItem);
                    }
                    else
                    {
                        // The earliest start is the predecessor's end, or with overlap the point
                        // of its run given by the successor's factor.
                        DateTime minimalStartTermin = vorgaenger.EndeTermin;

                        if (useUeberlappung)
                            minimalStartTermin = vorgaenger.EndeTerminInklusiveUeberlappungsfaktor(ag.Ueberlappungsfaktor);

                        // Unless scheduling in the past is allowed, the earliest start is clamped
                        // to now. The clamp happens before idle and wait times are added, so they
                        // count from now.
                        if (minimalStartTermin < DateTime.Now && !hatInVergangenheitVerschoben)
                        {
                            minimalStartTermin = DateTime.Now;
                        }

                        if (!useUeberlappung)
                        {
                            // Idle and wait times apply between different cost centres always, and
                            // on the same cost centre only when the setting says so. They are
                            // never added when overlap is used.
                            if (ag.KoststItem.KoststID != vorgaenger.KoststItem.KoststID || SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
                            {
                                minimalStartTermin = minimalStartTermin.AddTicks(vorgaenger.Liegezeit.Ticks).AddTicks(ag.Wartezeit.Ticks);
                            }
                        }

                        // Wenn Terminierungsart = Schiebe, dann Start setzen
                        if (xTerminierung != ubEnumTerminierung.Konsistenzautomatik)
                        {
                            // For every mode except Kuenstlich the start is forced to the earliest
                            // start, which can also move the operation earlier.
                            ag.StartTermin = minimalStartTermin;
                        }

                        // Wenn Terminierungsart = Kuenstlich und Start_ZINS kleiner als minimalStartTermin, dann Start setzen
                        // (vergleiche Einfügen eines Arbeitsganges in einem bestehenden Probelauf)
                        // Oder Konsistenzautomatik... einstellen dann darf es auch nach vorne terminiert werden.
                        if ((xTerminierung == ubEnumTerminierung.Konsistenzautomatik && ag.StartTermin < minimalStartTermin) || hatEigeneArbeitsgaengeVorgezogen)
                        {
                            // Kuenstlich only pushes a start that is too early later. The
                            // Konsistenzautomatik option forces the earliest start in every mode,
                            // so operations can also move forward.
                            ag.StartTermin = minimalStartTermin;
                        }

                        // A board-active operation falls back to proposal when STOPAFOS is set to
                        // N, or when it has no good quantity yet. With the default J, an active
                        // operation that has a good quantity keeps its status.
                        if (ag.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt && (FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N" || ag.Gutmenge <= 0))
                            ag.Zustand = ubEnumArbgangZustand.Terminiert;

                        var terminierungsArtAllgemein = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                        
                        

                        // Berechne Endtermin
                        var terminiereNeu = new TerminierungsManagerLeitstand(ag)
                        {
                            TerminierungsArt = terminierungsArtAllgemein,
                            AnschlussVariante = { Anschluss = false }
                        };


                        // Forward scheduling from the start that was just set computes the end.
                        // Connection is turned off, so the operation is not fitted seamlessly to a
                        // neighbour.
                        terminiereNeu.StartTerminierung(true, false);

                        // With overlap, a successor must not finish before its predecessor, so its
                        // end is stretched to the predecessor's end.
                        if (useUeberlappung && ag.EndeTermin < vorgaenger.EndeTermin)
                        {
                            ag.EndeTermin = vorgaenger.EndeTermin;
                        }

                        // Den betrachteten Arbeitsgang als Vorgaenger merken
                        vorgaenger = ag;

                        // The snapshot is added only after scheduling is done; a null undo item is
                        // tolerated in this branch.
                        xUndoItem?.GruppenItems.Add(undoItem);
                    }

                }
            }

        /// <summary>
        /// Methode zur Verschiebung der Vorgänger eines ubBoArbeitsgang-Objektes.
        /// </summary>
        /// <param name="xTerminierung">Terminierungsart</param>
        /// <param name="xRefNachfolger">Nachfolgerarbeitsgang</param>
        /// <param name="xUndoItem">Undo Liste</param>
        /// <param name="xBetaufList">Liste der bereits behandelten Betaufnrs</param>
        /// <param name="xIstArbgang">Arbeitsgang welcher schon ins Planungsboard gezogen wurde</param>
        public static void VorgaengerTerminierung(ubEnumTerminierung xTerminierung, ubBoArbeitsgang xRefNachfolger, 
            ubBoUndoRedoItem xUndoItem, List<long> xBetaufList, ubBoArbeitsgang xIstArbgang)
        {
            // Delegates with xNurPassive false, so all earlier operations are considered.
            VorgaengerTerminierung(xTerminierung, xRefNachfolger, xUndoItem, xBetaufList, xIstArbgang, false);
        }

        /// <summary>
        /// Methode zur Verschiebung der Vorgänger eines ubBoArbeitsgang-Objektes.
        /// </summary>
        /// <param name="xTerminierung">Terminierungsart</param>
        /// <param name="xRefNachfolger">Nachfolgerarbeitsgang</param>
        /// <param name="xUndoItem">Undo Liste</param>
        /// <param name="xBetaufList">Liste der bereits behandelten Betaufnrs</param>
        /// <param name="xIstArbgang">Arbeitsgang welcher schon ins Planungsboard gezogen wurde</param>
        /// <param name="xNurPassive">Nur passive Arbeitsgänge</param>
        public static void VorgaengerTerminierung(ubEnumTerminierung xTerminierung, ubBoArbeitsgang xRefNachfolger, 
            ubBoUndoRedoItem xUndoItem, List<long> xBetaufList, ubBoArbeitsgang xIstArbgang, bool xNurPassive)
        {
            // Wurde Arbeitsgang bereits verschoben, so ist alles bereits terminiert und es wird nichts gemacht

            if (xBetaufList != null && xBetaufList.IndexOf(xRefNachfolger.BetaufItem.Betaufnr) > -1)
            {
                // An order whose number is already in xBetaufList has been scheduled, which stops
                // repeated work when orders refer to each other.
                return;
            }

            // Der übergebene Arbeitsgang ist das Ziel der Terminierung
            ubBoArbeitsgang nachfolger = xRefNachfolger;

            // Alle Arbeitsgänge bearbeiten, die vor dem Nachfolgerarbeitsgang angelegt sind

            foreach (ubBoArbeitsgang ag in nachfolger.ArbeitsgangListe.FindAll(xF => xF.Arbposnr < nachfolger.Arbposnr && xF.KoststItem.KoststID != xIstArbgang.KoststItem.KoststID && !xF.Fixiert && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr).ToList())
            {
                // Predecessors are sorted descending by Arbposnr, so the first non-passive one
                // found in passive-only mode stops the backward chain.
                if (xNurPassive && (ag.KoststItem.Passiv == false || (ag.KoststItem.Passiv && ag.KostgruItem.Passiv == false)))
                    break;

                // ist ag ein IstPosArbgang, so ist der Vorgaenger dieses IstPosArbgang der relevante
                if (ag.istIstArbgang())
                {
                    // An actual-position operation stays put and becomes the reference for the
                    // operations before it.
                    nachfolger = ag;
                    continue;
                }
                else
                {
                    // The snapshot is taken before ag's dates change, so undo restores the earlier
                    // values.
                    ubBoUndoRedoItem undoItem = UndoRedoManager.UndoRedoItemErzeugen(ag);

                    BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart terminierungsArtAllgemein = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts;

                    // Unlike forward scheduling, the overlap factor of the later operation decides
                    // here, because it describes how that operation overlaps ag.
                    bool useUeberlappung = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && nachfolger.Ueberlappungsfaktor > 0;

                    //Wenn Überlappung verwendet wird und UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen eingeschaltet ist, ist der Ende ist der Start vom Arbeitsgang gültig für den Arbeitsgang davor
                    if (useUeberlappung 
                        && SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen
                        && SettingsHelper.ExtSetting.UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen
                        && ag.KoststItem.Passiv == true)
                    {
                        // A passive predecessor starts together with the successor and is
                        // scheduled forward from there, so its end is not tied to the successor's
                        // start.
                        ag.StartTermin = nachfolger.StartTermin;

                        // Terminiere den Arbeitsgang daraufhin neu.
                        var terminiereNeu = new TerminierungsManagerLeitstand(ag)
                        {
                            TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts
                        };

                        terminiereNeu.StartTerminierung(true, false);

                        // Unlike the forward path, the undo item is never checked for null.
                        xUndoItem.GruppenItems.Add(undoItem);

                        continue;
                    }

                    // Wenn useUeberlappung == False, dann End_ZINS setzen mit Berücksichtigung Wartezeit und Liegezeit
                    if (useUeberlappung == false)
                    {
                        // Without overlap, ag ends before the successor starts, with the
                        // successor's wait time and ag's idle time removed. For example, a start
                        // of 10:00 with 30 min wait and 15 min idle gives an end of 09:15.
                        ag.EndeTermin = nachfolger.StartTermin.AddTicks(nachfolger.Wartezeit.Ticks * -1).AddTicks(ag.Liegezeit.Ticks * -1);
                    }
                    // Ansonsten End_ZINS setzen und Start_ZINS auf Ende - DauerTick
                    else
                    {
                        // With overlap, a backward run from the successor's start first sets ag's
                        // duration, and then ag's start is moved by the overlap factor.
                        ag.EndeTermin = nachfolger.StartTermin;

                        // Berechne Dauer
                        var terminiereNeu = new TerminierungsManagerLeitstand(ag)
                        {
                            TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts
                        };

                        terminiereNeu.StartTerminierung(true, false);

                        ag.StartTermin = ag.StartTerminInklusiveUeberlappungsfaktor(nachfolger.Ueberlappungsfaktor);
                        // After the start has been moved by the overlap, the final run goes
                        // forward, so the end follows from that start.
                        terminierungsArtAllgemein = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                    }

                    // Same status reset as in forward scheduling: PlbAktiv goes back to proposal
                    // when STOPAFOS is N or no good quantity is booked.
                    if (ag.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt && (FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N" || ag.Gutmenge <= 0))
                        ag.Zustand = ubEnumArbgangZustand.Terminiert;

                    var terminierenNeu = new TerminierungsManagerLeitstand(ag)
                    {
                        TerminierungsArt = terminierungsArtAllgemein
                    };

                    // Without overlap this runs backward from the end set above; with overlap it
                    // runs forward from the overlapped start.
                    terminierenNeu.StartTerminierung(true, false);

                    // With overlap, ag can now end after the successor, so the successor's end is
                    // extended. Its start is not moved.
                    if (useUeberlappung)
                    {
                        // Endet der Arbeitsgang nach dem Nachfolger, dann wird das Ende des Nachfolgers angepasst.
                        if (nachfolger.EndeTermin < ag.EndeTermin)

                            nachfolger.EndeTermin = ag.EndeTermin;
                    }

                    // The operation just scheduled becomes the reference for the next earlier
                    // operation.
                    nachfolger = ag;

                    xUndoItem.GruppenItems.Add(undoItem);
                }
            }
        }
    }
}
