/*
 * Gives a shipping-planner view of one order, identified by Aufnr, by filtering
 * DataStoreManager.AufpoList to that order's positions and aggregating their BdeVersandLogListe
 * entries. Most properties re-scan the shared list on every read, so they follow changes to it.
 * The three work-step counts are computed on first read and then cached in nullable fields, so
 * later list changes do not alter them. Two properties derive a label-print status ("Ungedruckt",
 * "Gedruckt", "Teilw. gedruckt") from the EtikettGedruckt flags, either across the whole order or
 * only across positions with an Ablager quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class ubBoVersandPlanerAuftrag : ubBoBase
    {
        /// <summary>
        /// Stored unrounded; only the getter rounds.
        /// </summary>
        private double _NettoDurchlaufzeit = 0;
        private int? _AnzahlArbeitsgaenge;
        private int? _AnzahlArbeitsgaengeFreigegeben;
        private int? _AnzahlArbeitsgaengeFertigenBeendet;
        private decimal _MengenArbeitsgaengeFreigegeben = 0;

        public int Aufnr { get; set; }
        public ubBoAufpo Auftragsposition { get; set; }
        public ubBoKdst Kunde { get; set; }
        public DateTime Liefertermin { get; set; }
        public bool Freigabe { get; set; }
        public bool BereitstellungVerhindern { get; set; }

        /// <summary>
        /// Rounds to two decimals on read, e.g. a stored 1.236 is returned as 1.24.
        /// </summary>
        public double NettoDurchlaufzeit
        {
            get
            {
                return Math.Round(_NettoDurchlaufzeit, 2);
            }
            set
            {
                _NettoDurchlaufzeit = value;
            }
        }
        public string Archivnr { get; set; }

        /// <summary>
        /// Total number of log entries over all positions of the order; filled on first read and
        /// kept, so entries added afterwards are not counted.
        /// </summary>
        public int AnzahlArbeitsgaenge
        {
            get
            {
                if (_AnzahlArbeitsgaenge.HasValue) return _AnzahlArbeitsgaenge.Value;

                _AnzahlArbeitsgaenge = DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr).Sum(xAufpos => xAufpos.BdeVersandLogListe.Count);

                return _AnzahlArbeitsgaenge.Value;
            }
        }

        /// <summary>
        /// Sums Ablager over every position of the order, read fresh each time; 0 when the order
        /// has no positions.
        /// </summary>
        public decimal BereitgestellteMengeAuftrag
        {
            get
            {
                return DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr).Sum(xAufpos => xAufpos.Ablager);
            }
        }

        /// <summary>
        /// Sums Ablager of positions with Ablager &gt; 0 that have no log entry with a printed
        /// label, so a position without entries counts as unprinted. Example: positions with
        /// Ablager 5 (one entry printed) and 3 (nothing printed) give 3.
        /// </summary>
        public decimal BereitgestellteMengeAuftragUngedruckt
        {
            get
            {
                decimal ungedruckt = 0;

                foreach (ubBoAufpo item in DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr && xF.Ablager > 0))
                {
                    if (item.BdeVersandLogListe.FirstOrDefault(xF => xF.EtikettGedruckt) == null)
                        ungedruckt = ungedruckt + item.Ablager;
                }

                return ungedruckt;
            }
        }
        /// <summary>
        /// Scans all positions' log entries in list order. With no entries, or only unprinted ones,
        /// it stays "Ungedruckt"; only printed ones give "Gedruckt".
        /// </summary>
        public string Etikettenstatus
        {
            get
            {
                string status = "Ungedruckt";
                bool ungedruckteGefunden = false;
                foreach (ubBoAufpo item in DataStoreManager.AufpoList
                   .FindAll(xF => xF.Aufnr == this.Aufnr))
                {
                    foreach (ubBoBdeVersandLog item2 in item.BdeVersandLogListe)
                    {
                        // As soon as both a printed and an unprinted entry have been seen,
                        // "Teilw. gedruckt" is returned, whatever their order in the list.
                        if (item2.EtikettGedruckt)
                        {
                            if (ungedruckteGefunden) return "Teilw. gedruckt";
                            status = "Gedruckt";
                        }
                        else if (status == "Gedruckt") return "Teilw. gedruckt";
                        else ungedruckteGefunden = true;
                    }
                }

                return status;
            }
        }

        /// <summary>
        /// True as soon as one log entry of any position of the order has isDirty set.
        /// </summary>
        public bool HasDirtyPositionen
        {
            get
            {
                return DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr).FirstOrDefault
                    (xF=> xF.BdeVersandLogListe.Exists(zF=>zF.isDirty)) != null;
            }
        }

        /// <summary>
        /// Same status rules as Etikettenstatus, limited to positions with Ablager &gt; 0; an order
        /// without such positions yields "Ungedruckt".
        /// </summary>
        public string EtikettenstatusBereitgestellte
        {
            get
            {
                string status = "Ungedruckt";
                bool ungedruckteGefunden = false;
                foreach (ubBoAufpo item in DataStoreManager.AufpoList
                   .FindAll(xF => xF.Aufnr == this.Aufnr && xF.Ablager > 0))
                {
                    foreach (ubBoBdeVersandLog item2 in item.BdeVersandLogListe)
                    {
                        if (item2.EtikettGedruckt)
                        {
                            if (ungedruckteGefunden) return "Teilw. gedruckt";
                            status = "Gedruckt";
                        }
                        else if (status == "Gedruckt") return "Teilw. gedruckt";
                        else ungedruckteGefunden = true;
                    }
                }

                return status;
            }
        }

        /// <summary>
        /// Counts log entries with Freigabe set over the order's positions; cached after the first
        /// read like AnzahlArbeitsgaenge.
        /// </summary>
        public int AnzahlArbeitsgaengeFreigegeben
        {
            get
            {
                if (_AnzahlArbeitsgaengeFreigegeben.HasValue) return _AnzahlArbeitsgaengeFreigegeben.Value;

                _AnzahlArbeitsgaengeFreigegeben = DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr).Sum(xAufpos => xAufpos.BdeVersandLogListe.FindAll(xF=>xF.Freigabe).Count);

                return _AnzahlArbeitsgaengeFreigegeben.Value;
            }
        }

        /// <summary>
        /// Counts log entries in state FertigenBeendet; cached after the first read.
        /// </summary>
        public int AnzahlArbeitsgaengeFertigenBeendet
        {
            get
            {
                if (_AnzahlArbeitsgaengeFertigenBeendet.HasValue) return _AnzahlArbeitsgaengeFertigenBeendet.Value;

                _AnzahlArbeitsgaengeFertigenBeendet = DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr).Sum(xAufpos => xAufpos.BdeVersandLogListe.FindAll(xF => xF.Zustand == ubEnumArbgangZustand.FertigenBeendet).Count);

                return _AnzahlArbeitsgaengeFertigenBeendet.Value;
            }
        }

        /// <summary>
        /// Adds the position's Restmenge once per released log entry, so a position with Restmenge
        /// 10 and two released entries contributes 20. The field is reset to 0 on every read, so
        /// the value is always recomputed.
        /// </summary>
        public decimal MengenArbeitsgaengeFreigegeben
        {
            get
            {
                _MengenArbeitsgaengeFreigegeben = 0;
                foreach (ubBoAufpo item in DataStoreManager.AufpoList
                   .FindAll(xF => xF.Aufnr == this.Aufnr))
                {
                    foreach (ubBoBdeVersandLog item2 in item.BdeVersandLogListe.FindAll(xF => xF.Freigabe))
                    {
                        _MengenArbeitsgaengeFreigegeben += item.Restmenge;
                    }
                }
                return _MengenArbeitsgaengeFreigegeben;
            }
        }

        /// <summary>
        /// Counts distinct KoststID values across all log entries of the order. Each first
        /// occurrence creates an item and later matches add their duration to it, but only the item
        /// count leaves the getter.
        /// </summary>
        public int AnzahlKostenstellen
        {
            get
            {
                List<ubBoVersandPlanerKoststItem> liste = new List<ubBoVersandPlanerKoststItem>();
                foreach (ubBoAufpo aufpo in DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr))
                {
                    foreach (ubBoBdeVersandLog bdeVersandItem in aufpo.BdeVersandLogListe)
                    {
                        ubBoVersandPlanerKoststItem item = liste
                            .FirstOrDefault(xF => xF.Kostst.KoststID == bdeVersandItem.KoststItem.KoststID);

                        if (item != null)
                        {
                            item.NettoDurchlaufzeit += bdeVersandItem.NettoDurchlaufzeit;
                            // Priority is overwritten, so the last matching entry's value remains
                            // on the item.
                            item.Prioritaet = bdeVersandItem.Prioritaet;
                            continue;
                        }

                        item = new ubBoVersandPlanerKoststItem()
                        {
                            Kostst = bdeVersandItem.KoststItem,
                            Prioritaet = bdeVersandItem.Prioritaet
                        };
                        item.NettoDurchlaufzeit += bdeVersandItem.NettoDurchlaufzeit;
                        liste.Add(item);
                    }
                }
                return liste.Count;
            }
        }

        /// <summary>
        /// Walks positions in ascending Aufposnr and returns the KoststItem of the first log entry
        /// found; positions without entries are skipped, and null comes back when no position has
        /// any entry.
        /// </summary>
        public ubBoKostst KostenstelleErsteAuftragsposition
        {
            get
            {
                foreach (ubBoAufpo aufpos in DataStoreManager.AufpoList
                    .FindAll(xF => xF.Aufnr == this.Aufnr).OrderBy(xF=>xF.Aufposnr))
                {
                    foreach (ubBoBdeVersandLog bdeVersandItem in aufpos.BdeVersandLogListe)
                    {
                        return bdeVersandItem.KoststItem;
                    }
                }
                return null;
            }
        }
    }
}
