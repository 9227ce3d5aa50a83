/*
 * Extension helpers for scheduling operations (ubBoArbeitsgang): an interval-overlap test, two
 * heuristics that choose how far a time shift should spread, and a factory for hour-limited copies
 * of a calendar. The shift heuristics compare this operation's start and end with sibling
 * operations, ordered by Arbposnr, or with operations of parent and child structure items. They
 * use the predecessor and successor day thresholds from SettingsHelper.ExtSetting.
 * GetEigenerKalender reads from and appends to the shared DataStoreManager.KalenderList, so a
 * calendar derived once is reused by later calls with the same source name and hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class ArbeitsgangHelper
    {
        /// <summary>
        /// Treats both operations as half-open intervals, so touching ends do not overlap:
        /// 08:00–10:00 against 10:00–12:00 gives false, and against 09:00–11:00 gives true. An
        /// operation compared with itself (same ID) is never concurrent.
        /// </summary>
        public static bool HasConcurrentArbeitsgang(this ubBoArbeitsgang xAg, ubBoArbeitsgang xFArbeitsgang)
        {
            if (xAg.ID == xFArbeitsgang.ID)
            {
                return false;
            }

            if (xAg.EndeTermin <= xFArbeitsgang.StartTermin)
            {
                return false;
            }

            if (xAg.StartTermin >= xFArbeitsgang.EndeTermin)
            {
                return false;
            }

            return true;
        }

        public static ubEnumSchiebeArt GetLogicalSchiebeArt(this ubBoArbeitsgang xArbeitsgang)
        {
            // Zu return gibt die Schiebeart "NurDiesenArbeitsgang" bzw die kleinste in Frage kommende Schiebeart           
            ubEnumSchiebeArt lSchiebeArtReturn = ubEnumSchiebeArt.NurDiesenArbeitsgang;

            // An unfinished, non-actual operation with a lower Arbposnr that starts after this one
            // is out of sequence, so the predecessors are included.
            if (xArbeitsgang.ArbeitsgangListe.FirstOrDefault(xF =>
                xF.istIstArbgang() == false && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                xF.Arbposnr < xArbeitsgang.Arbposnr && xF.StartTermin > xArbeitsgang.StartTermin) != null)
            {
                lSchiebeArtReturn = ubEnumSchiebeArt.NurDieVorherigen;
            }
            if (xArbeitsgang.VorAfoItemNurOffene != null)
            {
                // This is the gap in days from the open predecessor's end to this start. An end on
                // Monday 06:00 and a start on Thursday 06:00 give 3.0, which exceeds a threshold
                // of 2. If the setting is null, the lifted comparison is false and nothing
                // changes.
                double lTage = (xArbeitsgang.StartTermin - xArbeitsgang.VorAfoItemNurOffene.EndeTermin).TotalDays;
                double? lMaxTage = Settings.SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungTageVorgaenger;
                if (lTage > lMaxTage)
                {
                    lSchiebeArtReturn = ubEnumSchiebeArt.NurDieVorherigen;
                }
            }

            if (xArbeitsgang.ArbeitsgangListe.FirstOrDefault(xF =>
                xF.istIstArbgang() == false && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                xF.Arbposnr > xArbeitsgang.Arbposnr && xF.StartTermin < xArbeitsgang.EndeTermin) != null)
            {
                // Here the result can only be NurDiesenArbeitsgang or NurDieVorherigen. A
                // successor overlap therefore widens it either to all operations or to the
                // successors alone.
                lSchiebeArtReturn = lSchiebeArtReturn == ubEnumSchiebeArt.NurDieVorherigen ?
                    ubEnumSchiebeArt.AlleAnderenArbeitsgaenge : ubEnumSchiebeArt.NurDieNachfolgenden;
            }

            // Unlike the checks above, this list keeps actual (Ist) operations. The first
            // successor starting more than the successor threshold after this end decides, and the
            // loop stops there.
            List<ubBoArbeitsgang> lFolgende = xArbeitsgang.ArbeitsgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Arbposnr > xArbeitsgang.Arbposnr);
            foreach (ubBoArbeitsgang lF in lFolgende)
            {
                if ((lF.StartTermin - xArbeitsgang.EndeTermin).TotalDays > SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungTageNachfolger)
                {
                    lSchiebeArtReturn = lSchiebeArtReturn == ubEnumSchiebeArt.NurDieVorherigen || lSchiebeArtReturn == ubEnumSchiebeArt.AlleAnderenArbeitsgaenge ?
                        ubEnumSchiebeArt.AlleAnderenArbeitsgaenge : ubEnumSchiebeArt.NurDieNachfolgenden;
                    break;
                }
            }

            return lSchiebeArtReturn;
        }

        public static ubBoSchiebeVarianteStruktur GetLogicalSchiebeVarianteStruktur(this ubBoArbeitsgang xArbeitsgang)
        {
            ubBoSchiebeVarianteStruktur lResult = new ubBoSchiebeVarianteStruktur();

            // BetaufItem and its StrukturItemConnected must be non-null. With neither children nor
            // parents, both Exists checks below are false, so NurDiesen is then the only flag set.
            if (xArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Any() == false &&
                xArbeitsgang.BetaufItem.StrukturItemConnected.ParentBetaufs.Any() == false)
            {
                lResult.NurDiesen = true;
            }

            // A child structure item matches if any of its unfinished operations starts at or
            // before this start, or ended more days before it than the predecessor threshold.
            if (xArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Exists(xF =>
                xF.ArbgangListe.FirstOrDefault(yf => yf.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                (yf.StartTermin <= xArbeitsgang.StartTermin ||
                (xArbeitsgang.StartTermin - yf.EndeTermin).TotalDays >
                SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungTageVorgaenger)) != null))
            {
                lResult.NurDieUnterGeordneten = true;
            }

            // A parent matches on an unfinished operation that starts before this end, or more
            // days after it than the successor threshold. Together with a child match this sets
            // AlleAnderen and leaves NurDieUnterGeordneten true as well.
            if (xArbeitsgang.BetaufItem.StrukturItemConnected.ParentBetaufs.Exists(xF =>
                xF.ArbgangListe.FirstOrDefault(yf => yf.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                (yf.StartTermin < xArbeitsgang.EndeTermin ||
                (yf.StartTermin - xArbeitsgang.EndeTermin).TotalDays >
                SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungTageNachfolger)) != null))
            {
                if (lResult.NurDieUnterGeordneten)
                {
                    lResult.AlleAnderen = true;
                }
                else
                {
                    lResult.NurDieUeberGeordneten = true;
                }
            }

            return lResult;
        }

        /// <summary>
        /// Ermittlung eines anderen mittels Stunden pro Tag angepasstem Kalender
        /// </summary>
        /// <param name="xKalender">Aktueller Kalender, welcher angepasst wird</param>
        /// <param name="xStdProTag">Stunden, welche für den angepassten Kalender verwendet werden soll</param>
        /// <returns>Angepasster Kalender</returns>
        public static BOTerminierungKalender GetEigenerKalender(BOTerminierungKalender xKalender, double xStdProTag)
        {
            BOTerminierungKalender lKalender;
            // The name doubles as the cache key. The hours are formatted with the current culture,
            // so source name K with 7.5 hours gives K_7.5 or K_7,5.
            string lKalenderName = $"{ xKalender.KalenderName}_{ xStdProTag}";

            var lKalenderVorhanden = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == lKalenderName);

            if (lKalenderVorhanden != null)
            {
                return lKalenderVorhanden;
            }

            lKalender = new BOTerminierungKalender()
            {
                ID = Guid.NewGuid(),
                KalenderName = lKalenderName,
                KalenderPos = new System.Collections.Generic.List<BOTerminierungKalenderPositionen>(),
            };

            ConcurrentBag<BOTerminierungKalenderPositionen> kalenderPositon = new ConcurrentBag<BOTerminierungKalenderPositionen>();

            // Positions are built in parallel into a ConcurrentBag, which keeps no order, hence
            // the sort by Beginn before adding. Beginn 06:00 with 8 hours yields Ende 14:00 and
            // Kapazitaet 8.
            Parallel.ForEach(xKalender.KalenderPos, (xKalenderPosition) =>
            {
                BOTerminierungKalenderPositionen lKalenderPosition;
                lKalenderPosition = new BOTerminierungKalenderPositionen
                {
                    ID = Guid.NewGuid(),
                    Beginn = xKalenderPosition.Beginn,
                    Ende = xKalenderPosition.Beginn.AddHours(xStdProTag),
                    Kapazitaet = xStdProTag
                };

                // A full 24-hour day ends 23 hours 59 minutes after Beginn rather than a whole day
                // later.
                if (xStdProTag == 24)
                {
                    lKalenderPosition.Ende = lKalenderPosition.Beginn.AddHours(23).AddMinutes(59);
                }
                lKalenderPosition.AnzahlRessourcen = xKalenderPosition.AnzahlRessourcen;
                lKalenderPosition.Tag = xKalenderPosition.Tag;

                // Source days with zero capacity stay empty whatever hours are requested: Ende
                // equals Beginn and capacity is 0.
                if (xKalenderPosition.Kapazitaet == 0.0)
                {
                    lKalenderPosition.Ende = lKalenderPosition.Beginn;
                    lKalenderPosition.Kapazitaet = 0;
                }
                else
                {
                    lKalenderPosition.Kapazitaet = xStdProTag;
                }

                kalenderPositon.Add(lKalenderPosition);
            });

            lKalender.KalenderPos.AddRange(kalenderPositon.OrderBy(xF => xF.Beginn));

            // Registering the calendar lets the lookup above return it on the next call with the
            // same name and hours.
            DataStoreManager.KalenderList.Add(lKalender);
            return lKalender;
        }
    }
}
