/*
 * Gathers the shop-floor booking entries (ubBoBDEItem) of one operation and derives totals from
 * them. The constructor picks the source from the settings: VfpDataHandler by order number and
 * position, or MajestyDotNetDataHandler by the operation's ID. Every total and filtered view below
 * is computed anew from BDEListe on each read. Nothing is cached, and the list is assigned only in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoBDE : ubBoBase
    {
        public ubBoBDE(ubBoArbeitsgang xRefArbgang)
        {
            // The .NET check runs second, so when both backends are active its result replaces the
            // VFP list.
            if (Settings.SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                BDEListe = VfpDataHandler.GetBdeDaten(xRefArbgang.BetaufItem.Betaufnr, xRefArbgang.Arbposnr);
            }

            if (Settings.SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                BDEListe = MajestyDotNetDataHandler.GetBdeDaten(xRefArbgang.ID);
            }
        }

        /// <summary>
        /// Sums Ausschuss over all entries, sign-on and sign-off alike.
        /// </summary>
        public decimal BDEGesamtAusschuss => BDEListe.Sum(f => f.Ausschuss);

        /// <summary>
        /// Adds BDEdauer only for sign-off entries of type Bearbeitung, the same entries
        /// BDEListeAbmeldungenBearbeitung returns. Sign-offs of 30 and 45 minutes give 1:15, and
        /// sign-on entries add nothing.
        /// </summary>
        public TimeSpan BDEGesamtBearbeitungsDauer
        {
            get
            {
                var ts = new TimeSpan();

                // ReSharper disable once ReplaceWithSingleCallToFindAll
                var l = BDEListe.FindAll(delegate (ubBoBDEItem f) {
                    var eBDEVorgang = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumBDEVorgang.BDEAbmeldung;
                    return f.Vorgang == eBDEVorgang && f.BDEArt == BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumBDEArt.Bearbeitung;
                });

                foreach (var item in l)
                {
                    ts = ts.Add(item.BDEdauer);
                }

                return ts;
            }
        }

        /// <summary>
        /// Adds BDEdauer of every sign-off regardless of BDEArt, so Ruesten sign-offs count here
        /// but not in BDEGesamtBearbeitungsDauer.
        /// </summary>
        public TimeSpan BDEGesamtDauer
        {
            get
            {
                var ts = new TimeSpan();

                // ReSharper disable once ReplaceWithSingleCallToFindAll
                var l = BDEListe.FindAll(delegate (ubBoBDEItem f) {
                    var eBDEVorgang = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumBDEVorgang.BDEAbmeldung;
                    return f.Vorgang == eBDEVorgang;
                });

                foreach (var item in l)
                {
                    ts = ts.Add(item.BDEdauer);
                }

                return ts;
            }
        }

        /// <summary>
        /// Sums Gutmenge over all entries, sign-on and sign-off alike.
        /// </summary>
        public decimal BDEGesamtGutMenge => BDEListe.Sum(f => f.Gutmenge);

        public List<ubBoBDEItem> BDEListe { get; }

        /// <summary>
        /// Each of these views returns a new list on every read, so changes to the returned list do
        /// not reach BDEListe.
        /// </summary>
        public List<ubBoBDEItem> BDEListeAbmeldungen => BDEListe.FindAll(f => f.Vorgang == ubEnumBDEVorgang.BDEAbmeldung);

        public List<ubBoBDEItem> BDEListeAbmeldungenBearbeitung => BDEListe.FindAll(f => f.Vorgang == ubEnumBDEVorgang.BDEAbmeldung    && f.BDEArt == ubEnumBDEArt.Bearbeitung);

        public List<ubBoBDEItem> BDEListeAbmeldungenRuesten => BDEListe.FindAll(f => f.Vorgang == ubEnumBDEVorgang.BDEAbmeldung && f.BDEArt == ubEnumBDEArt.Ruesten);

        public List<ubBoBDEItem> BDEListeAnmeldungen => BDEListe.FindAll(f => f.Vorgang == ubEnumBDEVorgang.BDEAnmeldung);

        public List<ubBoBDEItem> BDEListeAnmeldungenBearbeitung => BDEListe.FindAll(f => f.Vorgang == ubEnumBDEVorgang.BDEAnmeldung && f.BDEArt == ubEnumBDEArt.Bearbeitung);

        public List<ubBoBDEItem> BDEListeAnmeldungenRuesten => BDEListe.FindAll(f => f.Vorgang == ubEnumBDEVorgang.BDEAnmeldung     && f.BDEArt == ubEnumBDEArt.Ruesten);
    }
}
