/*
 * Routes each data request of the control station to one of two backends, chosen by the
 * MajestyVFPAktiv and MajestyDotNetAktiv flags in SettingsHelper.MainSetting. Where both backends
 * are handled, the VFP flag is tested first, so it wins if both flags are set. When no branch
 * applies, callers get an empty list or DataTable, an empty string, zero, a new object, or no
 * action. Several methods have only a VFP path, and a few call the VFP side or a QueryManager
 * without checking any flag. The two time getters read nothing from a backend and only filter
 * values already held on the passed Arbeitsgang.
 */
using System.Collections.Generic;
using System.Data;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess
{
    public static class DataHandler
    {
        /// <summary>Liesst die möglichen Externen-Kostenstellen aus den Mehrfachzutatenn</summary>
        /// <param name="xArbgang">Aktueller Arbeitsgang</param>
        /// <returns>Liste mit ubBoAlternativeKostenstelle</returns>
        public static List<ubBoAlternativeKostenstelle> GetAlternativeExterneKostenstellen(ubBoArbeitsgang xArbgang)
        {
            // Only the VFP backend supplies external cost centres. Otherwise a new empty list is
            // returned, so callers can iterate the result without a null check.
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                return VfpDataHandler.GetAlternativeExterneKostenstellen(xArbgang);
            }
            else
            {
                return new List<ubBoAlternativeKostenstelle>();
            }
        }

        /// <summary>Liesst die möglichen Kostenstellen die intern bearbeitet werden können aus den Mehrfachzutatenn</summary>
        /// <param name="xArbgang">Aktueller Arbeitsgang</param>
        /// <returns>Liste mit ubBoAlternativeKostenstelle</returns>
        public static List<ubBoAlternativeKostenstelle> GetAlternativeInterneKostenstellen(ubBoArbeitsgang xArbgang)
        {
            // If both flags are set, the VFP branch runs and the .NET handler is not consulted.
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                return VfpDataHandler.GetAlternativeInterneKostenstellen(xArbgang);
            }
            else if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                return MajestyDotNetDataHandler.GetAlternativeInterneKostenstellen(xArbgang);
            }
            else
            {
                return new List<ubBoAlternativeKostenstelle>();
            }
        }

        /// <summary>
        /// Outside VFP mode the result stays string.Empty. xBemerkung is passed on to
        /// LoadArtikelBemerkung unchanged.
        /// </summary>
        public static string GetArtikelBemerkung(string xArtnr, string xBemerkung)
        {
            string result = string.Empty;

            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                result = VfpDataHandler.LoadArtikelBemerkung(xArtnr, xBemerkung);
            }
            return result;
        }

        //Ist_Ruestzeit und Ist_Stueckzeit werden nur eingelesen wenn der Arbeitsgang in MDE gebucht wird (MDEDatum ist nicht leer)
        public static double GetRealeDurchschnittsRuestZeit(ubBoArbeitsgang xArbgang)
        {
            // Zero is returned when the actual setup time is zero or negative, or when the
            // operation is not booked in MDE. Otherwise Ist_Ruestzeit is returned as stored, with
            // no further calculation here.
            if (xArbgang.Ist_Ruestzeit <= 0  || !xArbgang.MDEArbeitsgang)
            {
                return 0;
            }
            
            return xArbgang.Ist_Ruestzeit;
        }

        public static double GetRealeStueckZeit(ubBoArbeitsgang xArbgang)
        {
            if (xArbgang.Ist_Stueckzeit <= 0 || !xArbgang.MDEArbeitsgang)
            {
                return 0;
            }
            else
            {
                // This has a side effect on the caller's object. Whenever a positive MDE unit time
                // is returned, Stzeitpro on xArbgang is set to 1, and code that reads Stzeitpro
                // afterwards sees that value.
                xArbgang.Stzeitpro = 1;
            }

            return xArbgang.Ist_Stueckzeit;
        }

        /// <summary>Methode um den spezifischen Arbeitsgangstatus aus der arbstat zu lesen</summary>
        /// <param name="xBetaufnr">Auftragsnummer</param>
        /// <returns>der aktuelle Arbeitsgangstatus</returns>
        public static string GetSpezifischerArbeitsgangStatus(long xBetaufnr)
        {
            // No backend flag is checked, so this always goes to the VFP handler. It passes the
            // configured SpezifischerArbeitsgang from ExtSetting along with the order number.
            return VfpDataHandler.GetSpezifischerArbeitsgangStatus(xBetaufnr, SettingsHelper.ExtSetting.SpezifischerArbeitsgang);
        }

        /// <summary>Liesst die Verbrauchszahlen aus den Stammdaten Tabelle(ARTZU) für einen bestimmten Artikel</summary>
        /// <returns>Liste der Artikelverbräuche</returns>
        public static DataTable GetVerbrauchszahlenFuerArtikel(ubBoArtikel xArtikel, bool xMitManuellenBuchungen)
        {
            // The two backends identify the article differently: VFP by Artnr, .NET by ID.
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                return VfpDataHandler.GetVerbrauchszahlenFuerArtikel(xArtikel.Artnr, xMitManuellenBuchungen);
            }
            else if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                return MajestyDotNetDataHandler.GetVerbrauchszahlenFuerArtikel(xArtikel.ID, xMitManuellenBuchungen);
            }
            else
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// No backend flag is checked. A new QueryManager is created on every call.
        /// </summary>
        public static DataTable GetVfpMandanten()
        {
            QueryManager vManager = new QueryManager();

            return vManager.GetVFPMandanten();
        }

        public static double LoadAhBestmenge(long xBetaufnr, int xArbposnr)
        {
            double result = 0;

            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // The filter compares against the concatenation of STR(betaufnr,8,0) and
                // STR(betaufpos,4,0), two right-aligned fields 8 and 4 characters wide. PadLeft
                // builds the same string on the C# side; for example, order 1234 and position 5
                // give "    1234   5". Rows whose BESTKO has rahm_abruf equal to 2 are excluded.
                result = VfpDataHandler.Loadahbestmenge("SELECT bestmenge FROM BESTPO " +
                                                        "INNER JOIN BESTKO " +
                                                        "ON bestko.bestnr == bestpo.bestnr " +
                                                        "WHERE STR(bestpo.betaufnr,8,0)+STR(bestpo.betaufpos,4,0) = '" + xBetaufnr.ToString().PadLeft(8) + xArbposnr.ToString().PadLeft(4) + "' " +
                                                        "AND bestko.rahm_abruf != 2");
            }

            return result;
        }

        public static double LoadAhMenge(long xBetaufnr, int xArbposnr)
        {
            double result = 0;

            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // This uses the same join and key as LoadAhBestmenge but reads the menge column
                // instead of bestmenge. Outside VFP mode the result stays 0.
                result = VfpDataHandler.Loadahmenge("SELECT menge FROM BESTPO " +
                                                    "INNER JOIN BESTKO " +
                                                    "ON bestko.bestnr == bestpo.bestnr " +
                                                    "WHERE STR(bestpo.betaufnr,8,0)+STR(bestpo.betaufpos,4,0) = '" + xBetaufnr.ToString().PadLeft(8) + xArbposnr.ToString().PadLeft(4) + "' " +
                                                    "AND bestko.rahm_abruf != 2");
            }

            return result;
        }

        public static object LoadArtikelbezeichnung(ubBoArtikel xArtikel)
        {
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                // This reads the ARTBEZMEM field from table ARTST where ARTNR equals the quoted
                // article number. The value is returned untyped, exactly as LoadFieldFromTable
                // delivers it.
                return VfpDataHandler.LoadFieldFromTable("ARTBEZMEM", "ARTST", "ARTNR", "'" + xArtikel.Artnr + "'");
            }

            // The fallback is a plain new object rather than null, so callers must check the type
            // before using it as text.
            return new object();
        }

        public static List<ubArtikelProdHistItem> LoadArtikelProduktionsHistorie(ubBoArtikel xArtikel)
        {
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                return VfpDataHandler.LoadArtikelProduktionsHistorie(xArtikel);
            }
            else if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                return MajestyDotNetDataHandler.LoadArtikelProduktionsHistorie(xArtikel);
            }
            else
            {
                return new List<ubArtikelProdHistItem>();
            }
        }
        /// <summary>
        /// Unlike the other order-related methods here, this one takes the order number as a
        /// string.
        /// </summary>
        public static List<ubBoTermaend> LoadTermaend(string xBetaufnr)
        {
            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
            {
                return VfpDataHandler.LoadTermaend(xBetaufnr);
            }
            else
            {
                return new List<ubBoTermaend>();
            }
        }

        public static void SetSachkontoSanktioniert(decimal xSanktioniert, ubBoBetstuli xRefBetstuliItem)
        {
            // Outside VFP mode the call does nothing, and no sanction value is written anywhere.
            if (!SettingsHelper.MainSetting.MajestyVFPAktiv)
                return;

            VfpDataHandler.SetSachkontoSanktioniert(xSanktioniert, xRefBetstuliItem);
        }
    }
}
