/*
 * Reads production-order operations (betapla rows joined to betauf) from the VFP database and
 * turns each one into a ubBoArbeitsgang for the Leitstand. LoadArbeitsgaenge builds the SELECT
 * text from firm parameters, the database file version in MajestyVersion and the scheduling
 * settings, then runs it through a QueryManager. Each returned row is filtered, converted and
 * enriched with cost centre, calendar, quantities, planned and actual dates, and entries from the
 * shared DataStoreManager lists; some operations are forward-scheduled on the spot by
 * TerminierungsManagerLeitstand. Static refresh stamps turn later calls into incremental loads. A
 * call that finds DataStoreManager.InitialArbeitsgangDict null or empty fills it.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
	#region using

	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System;
	using System.Globalization;
	using System.Threading.Tasks;

	using BRIRITOR.Majesty.Terminierung.BusinessObjects;

	using BRIRITOR.Definitions;
	using BRIRITOR.Definitions.TypeExtension;
	using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
	using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

	using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
	using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
	using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;

	using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

	using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
	using BRIRITOR.Majesty.Leitstand.UtilityLayer;

	using DataStoreManager = BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.DataStoreManager;

	#endregion

	/// <summary>
	///    The VFP Data Handler
	/// </summary>
	public static partial class VfpDataHandler
	{
		#region Public Methods and Operators

		/// <summary>
		/// Loads the arbeitsgaenge.
		/// </summary>
		/// <param name="xMitUpdateStatus">if set to <c>true</c> [x mit update status].</param>
		/// <param name="xProgressIndicator">The progress indicator.</param>
		/// <param name="xLoadPlanungstellvertretermitglieder">if set to <c>true</c> [x load planungstellvertretermitglieder].</param>
		/// <returns>List&lt;ubBoArbeitsgang&gt;.</returns>
		public static List<ubBoArbeitsgang> LoadArbeitsgaenge(bool xMitUpdateStatus, IProgress<string> xProgressIndicator = null, bool xLoadPlanungstellvertretermitglieder = false)
		{
			DateTime startLadeArbeitsgang = DateTime.Now;
			ConcurrentBag<ubBoArbeitsgang> liste = new ConcurrentBag<ubBoArbeitsgang>();

			// Holds one InitialArbeitsgangManager snapshot per accepted operation; it is handed to
			// DataStoreManager at the end only when no snapshot dictionary exists there yet.
			ConcurrentDictionary<string, ubBoInitialArbeitsgang> initialArbeitsgangDict = new ConcurrentDictionary<string, ubBoInitialArbeitsgang>();

			// Unit text for wartezeit and liegezeit, defaulting to "TAGE"; it is trimmed so it can
			// be compared exactly against "STUNDEN" and "MINUTEN" in the row loop.
			string warteeinheit = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "WARTEZEITEINHEIT ", "TERMINIERUNG", "TAGE").Trim();
			string liegezeiteinheit = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "LIEGEZEITEINHEIT ", "TERMINIERUNG", "TAGE").Trim();

			#region Planungstellvertretermitgleider

		    if (xLoadPlanungstellvertretermitglieder)
		    {
                // Member mode filters on betapla.planstellm, a column that is only selected from
                // file version 35.8 on; with an unknown or older version the call returns an empty
                // list at once, before any refresh stamp is read or set.
                if (MajestyVersion == null || MajestyVersion.FileMajorPart < 35 || ( MajestyVersion.FileMajorPart == 35  && MajestyVersion.FileMinorPart < 8 ))
		        {
                    return new List<ubBoArbeitsgang>();
                }
		    }

		    #endregion

			// The statement is built by concatenation in VFP SQL: numeric columns are cast to
			// fixed precision, .T./.F. are VFP logical literals, and the braces further down are
			// date literals in month/day/year order. Newer-version columns are appended
			// conditionally, and the row loop probes them with Columns.Contains.
			string sql = @"SELECT betapla.betaufnr, betapla.posnr, betapla.arbgangnr, betapla.bezeich1, betapla.bezeich2, betapla.bezeich3, betapla.bezmem,betapla.kostst, betapla.sollstart,betapla.sollende, sollstuhr, sollenduhr, cast(betapla.gutmenge as numeric(12,0)) as 'gutmenge', betapla.lohnschein, ";

			if (MajestyVersion != null)
			{
				// Version gates match the columns read later: 31+ feeds Korrmenge,
				// Materialfehlmenge, MDEMenge and SpatesterBeginn/SpatestesEnde; 33.6+ plankostst;
				// 35.1+ prozfort; 35.8+ the Planungstellvertreter flags. With MajestyVersion null
				// none of them are selected, and those properties keep their defaults.
				if (MajestyVersion.FileMajorPart >= 31)
				{
					sql += "betapla.korrmenge, betapla.mfmenge, ";
					sql += "betapla.spbeg_dat, betapla.spbeg_uhr, betapla.spend_dat, betapla.spend_uhr, ";
					sql += "betapla.mde_menge, ";
				}

				if (MajestyVersion.FileMajorPart > 33 || (MajestyVersion.FileMajorPart == 33 && MajestyVersion.FileMinorPart >= 6))
				{
				    sql += "betapla.plankostst, ";
				}
                   
			    if (MajestyVersion.FileMajorPart > 35 || (MajestyVersion.FileMajorPart == 35 && MajestyVersion.FileMinorPart >= 1))
			    {
                    sql += "betapla.prozfort, ";
                }

                if (MajestyVersion.FileMajorPart > 35 || (MajestyVersion.FileMajorPart == 35 && MajestyVersion.FileMinorPart >= 8))
                {
                    sql += "betapla.planstellv, betapla.planstellm, ";
                }
			}

			sql += @"betauf.artnr, gesmenge, restmenge, betapla.maschplan, betapla.kalender, betauf.umsres1, ";

			sql += "cast(betapla.ruestzeit as numeric(12,2)) as 'ruestzeit', cast(betapla.stueckzeit as numeric(12,2)) as 'stueckzeit', betapla.stzeitpro, betapla.anglfaktor, betapla.einlegzeit, betapla.kapfaktor, betapla.anzres,";
			sql += @"betapla.ueberlapp, betapla.wartezeit, betapla.stdprotag, betapla.zusstang, betapla.liegezeit, betapla.bedienfakt, betapla.fixiert, betapla.freigabe, betapla.vsplittme, betapla.ksplittme, cast(betapla.afomenge as numeric(12,2)) as 'afomenge', betapla.stzeitch, betapla.splparent, ";
			sql += @"zustand, betapla.status, beg_datum, beg_uhr,beg2_datum, beg2_uhr,end_datum, end_uhr, ";
			sql += @"end2_datum, end2_uhr, betapla.timestamp, betapla.mde, betapla.stprotakt, ";
			sql += @"betapla.wbz, betapla.koststwech, betapla.liefnr, betapla.zeitschl, betapla.bemmem, betapla.ugrund, betapla.ugrund2, betapla.ausschuss, betapla.persnr, cast(betapla.ist_ruest as numeric(12,2)) as 'ist_ruest', cast(betapla.ist_stueck as numeric(12,2)) as 'ist_stueck', betapla.keinbalken, betapla.sollstd, betapla.variante, betapla.fertrfolge, betapla.zustandfix, betapla.werkzeug, betapla.cncprog, betapla.kennzeich ";

			sql += "FROM betapla ";

			sql += "INNER JOIN BETAUF ON betauf.betaufnr = betapla.betaufnr ";

			// Only operations of production orders whose betauf.status is below 90 are read; every
			// further condition is ANDed onto this one.
			sql += "WHERE betauf.status < 90";

		    // Unless firm parameter BDEBUCH13 has value 1, normal loads are limited to rows
		    // flagged Maschplan; member mode skips this filter and selects by planstellm instead.
		    if (FirmParaManager.GetFirmParaWert1("BDEBUCH13") != 1 && ! xLoadPlanungstellvertretermitglieder)
			{
				sql += " AND betapla.Maschplan = .T. ";
			}

		    // Member mode reads only rows with planstellm set. Normal mode excludes those rows
		    // when the column exists (35.8+), so on those versions the two modes return disjoint
		    // row sets.
		    if (xLoadPlanungstellvertretermitglieder)
		    {
		        sql += " AND betapla.planstellm = .T. ";
		    }
		    else
		    {
                if (MajestyVersion != null)
                {
                    if (MajestyVersion.FileMajorPart > 35 || (MajestyVersion.FileMajorPart == 35 && MajestyVersion.FileMinorPart >= 8))
                    {
                        sql += " AND betapla.planstellm = .F. ";
                    }
                }
            }

			// Rows with a blank ten-space kostst or with keinbalken set are never loaded.
			sql += @" AND betapla.kostst!=SPACE(10) AND !betapla.keinbalken";

			#region Termin Restriction

			// The date window applies only with the default GrobTerminierungsArt and outside
			// member mode. A row passes if its sollstart and sollende both lie inside the window,
			// or if its beg_datum does.
			if (SettingsHelper.ExtSetting.GrobTerminierungsArt == default(ubEnumDlzTerminierungsart) && ! xLoadPlanungstellvertretermitglieder)
			{
				// With ZeitHorizontInTage the two ZeitHorizontMonate settings are used as day
				// counts, otherwise as month counts. For example, past 2 and future 6 in month
				// mode give sollstart >= today minus two months and sollende <= today plus six
				// months. Each bound is written as a two-digit month, a two-digit day and a
				// four-digit year.
				if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
				{
					sql += " AND ((" + " betapla.sollstart >= {" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year).ToString("D4") + "}";
					sql += @" AND betapla.sollende <= {" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Month).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Day).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Year).ToString("D4") + "}";
					sql += @") OR ";
					sql += @" (betapla.beg_datum >= {" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year).ToString("D4") + "}";
					sql += @" AND betapla.beg_datum <= {" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Month).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Day).ToString("D2") + @"/" + (DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Year).ToString("D4") + "}";
					sql += @"))";
				}
				else
				{
					sql += " AND ((" + " betapla.sollstart >= {" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year).ToString("D4") + "}";
					sql += @" AND betapla.sollende <= {" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Month).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Day).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Year).ToString("D4") + "}";
					sql += @") OR ";
					sql += @" (betapla.beg_datum >= {" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year).ToString("D4") + "}";
					sql += @" AND betapla.beg_datum <= {" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Month).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Day).ToString("D2") + @"/" + (DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Year).ToString("D4") + "}";
					sql += @"))";
				}
			}

			#endregion

			// Incremental load: when status is not being updated and a previous stamp exists, only
			// rows whose betapla.timestamp is greater than the quoted stamp are read. On the very
			// first call the stamp is still empty, so the whole set is loaded and the stamp is
			// initialised right afterwards.
			if (!xMitUpdateStatus && !string.IsNullOrEmpty(_TimeStampLastRefresh) && !xLoadPlanungstellvertretermitglieder)
			{
				LoggingManager.ProgressLoggingRefresh($"ArbeitsgangrefreshtimestampCloned: {_TimeStampLastRefresh.Clone()}");
				LoggingManager.ProgressLoggingRefresh("Arbeitsgangrefreshtimestamp: " + _TimeStampLastRefresh);
				sql += " AND betapla.timestamp > '" + _TimeStampLastRefresh.Clone() + "'";
			}


			if (!xMitUpdateStatus && !string.IsNullOrEmpty(_TimeStampLastRefresh) && xLoadPlanungstellvertretermitglieder)
			{
				sql += " AND betapla.timestamp > '" + _TimeStampLastRefreshArbeitsgangstellvertreterMitglieder.Clone() + "'";
			}

			// All three stamps start with the same value once the main stamp is empty. Each value
			// is the rounded whole number of DateTime.Now.ToOADate() + 2415018.5, times 100000,
			// plus the seconds since midnight reduced by MDEBDETimerOffset. Example: a rounded day
			// value of 2460000 at 08:00:00 with offset 60 gives 246000000000 + 28740 =
			// "246000028740".
			if (string.IsNullOrEmpty(_TimeStampLastRefresh))
			{
				_TimeStampLastRefresh = (Math.Round(((double.Parse(Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0).ToString())) * 100000) + double.Parse(Math.Round(DateTime.Now.AddSeconds(SettingsHelper.ExtSetting.MDEBDETimerOffset * -1).Subtract(DateTime.Today).TotalSeconds).ToString()))).ToString();
				_TimeStampLastRefreshMde = (Math.Round(((double.Parse(Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0).ToString())) * 100000) + double.Parse(Math.Round(DateTime.Now.AddSeconds(SettingsHelper.ExtSetting.MDEBDETimerOffset * -1).Subtract(DateTime.Today).TotalSeconds).ToString()))).ToString();
				_TimeStampLastRefreshArbeitsgangstellvertreterMitglieder = (Math.Round(((double.Parse(Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0).ToString())) * 100000) + double.Parse(Math.Round(DateTime.Now.AddSeconds(SettingsHelper.ExtSetting.MDEBDETimerOffset * -1).Subtract(DateTime.Today).TotalSeconds).ToString()))).ToString();
			}

			// Read once before the loop: bdebuch13 decides whether Restmenge is computed per row,
			// and BETAPLA06 enables the Zusatzminuten calendar for Zusstang.
			int bdebuch13 = FirmParaManager.GetFirmParaWert1("BDEBUCH13");
			bool mengenmittels08 = FirmParaManager.GetFirmPara("BETAPLA06");

			QueryManager sqlResultOfMajestyProductionManager = new QueryManager();

			// The QueryManager instance is kept because its QueryException later decides whether
			// the main refresh stamp may advance.
			using (DataTable dt = sqlResultOfMajestyProductionManager.GetDatatableByQuery(sql))
			{
				int nWert = 0;
				int arbeitsgangCount = dt.Rows.Count;

				foreach (DataRow row in dt.Rows)
				{
					nWert = nWert + 1;
					// Rounded percentage of rows processed. A report is sent whenever the value is
					// a multiple of ten, which can happen on several rows in a row. With 250 rows,
					// row 1 gives round(0.4) = 0 and reports 0%, and rows 25 and 26 both report
					// 10%. An empty table never enters the loop, so the division by the count is
					// never reached with zero.
					int iWert1 = (int)Math.Round((double)(100 * nWert) / arbeitsgangCount);

					if (iWert1 % 10 == 0)
					{
					    if (!xLoadPlanungstellvertretermitglieder)
					    {
                            if (xProgressIndicator != null)
                            {
                                xProgressIndicator.Report(string.Format("{0}{1}%", TextRessource.ArbeitsgaengeWerdenGeladen, iWert1));
                            }
                        }
					    else
					    {
                            if (xProgressIndicator != null)
                            {
                                xProgressIndicator.Report(string.Format("Planungstellvertretermitglieder werden geladen...{0}%", iWert1));
                            }

					    }
					}

					bool ersteManuellePlanungsInformation = false;

					// A row is converted only if its sollstart text is not the 30.12.1899
					// empty-date value, a non-default GrobTerminierungsArt is set, member mode is
					// active, or the operation is FertigenBeendet. The text comparison expects
					// dates rendered as dd.MM.yyyy HH:mm:ss.
					if (row["sollstart"].ToString().Trim() != "30.12.1899 00:00:00" || SettingsHelper.ExtSetting.GrobTerminierungsArt != default(ubEnumDlzTerminierungsart) || xLoadPlanungstellvertretermitglieder || int.Parse(row["zustand"].ToString()) == (int)ubEnumArbgangZustand.FertigenBeendet)
					{
						// Date and time arrive in separate columns. The first ten characters of
						// the date text are joined with the HH:MM time text plus ":00". A blank or
						// "  :  " time makes the planned start midnight; for example, a time of
						// 07:30 gives 07:30:00 on that day.
						DateTime sollBegin = row["sollstuhr"].ToString().Trim() == string.Empty || row["sollstuhr"].ToString() == "  :  " ? DateTime.Parse(row["sollstart"].ToString().Trim().Substring(0, 10) + " 00:00:00") : DateTime.Parse(row["sollstart"].ToString().Trim().Substring(0, 10) + " " + row["sollstuhr"].ToString().Trim() + ":00");

						DateTime sollEnde;
						// For end values a missing time means 23:59:59, so an end without a time
						// covers its whole last day. istEnde and aktuellesEnddatum follow the same
						// rule, while istBegin and aktuellerStartdatum fall back to midnight.
						if (row["sollenduhr"].ToString().Trim() == string.Empty || row["sollenduhr"].ToString() == "  :  " || row["sollenduhr"].ToString() == "    ")
						{
							sollEnde = DateTime.Parse(row["sollende"].ToString().Trim().Substring(0, 10) + " 23:59:59");
						}
						else
						{
							sollEnde = DateTime.Parse(row["sollende"].ToString().Trim().Substring(0, 10) + " " + row["sollenduhr"].ToString().Trim() + ":00");
						}

						DateTime istBegin;
						// An unset actual begin, which the code expects as 30.12.1899, becomes
						// 30.12.1899 00:00:00 here; that exact value is what the sentinel
						// comparisons further down test for.
						if (row["beg_datum"].ToString().Trim() == string.Empty || row["beg_uhr"].ToString().Trim() == string.Empty || row["beg_uhr"].ToString() == "  :  " || row["beg_uhr"].ToString() == "    ")
						{
							istBegin = DateTime.Parse(row["beg_datum"].ToString().Trim().Substring(0, 10) + " 00:00:00");
						}
						else
						{
							istBegin = DateTime.Parse(row["beg_datum"].ToString().Trim().Substring(0, 10) + " " + row["beg_uhr"].ToString().Trim() + ":00");
						}

						DateTime aktuellerStartdatum;
						if (row["beg2_datum"].ToString().Trim() == string.Empty || row["beg2_uhr"].ToString() == "  :  " || row["beg2_uhr"].ToString() == "    " || row["beg2_uhr"].ToString().Trim() == string.Empty)
						{
							aktuellerStartdatum = DateTime.Parse(row["beg2_datum"].ToString().Trim().Substring(0, 10) + " 00:00:00");
						}
						else
						{
							aktuellerStartdatum = DateTime.Parse(row["beg2_datum"].ToString().Trim().Substring(0, 10) + " " + row["beg2_uhr"].ToString().Trim() + ":00");
						}

						DateTime istEnde;
						if (row["end_uhr"].ToString().Trim() == string.Empty || row["end_uhr"].ToString() == "  :  " || row["end_uhr"].ToString() == "    ")
						{
							istEnde = DateTime.Parse(row["end_datum"].ToString().Trim().Substring(0, 10) + " 23:59:59");
						}
						else
						{
							istEnde = DateTime.Parse(row["end_datum"].ToString().Trim().Substring(0, 10) + " " + row["end_uhr"].ToString().Trim() + ":00");
						}

						DateTime aktuellesEnddatum;
						if (row["end2_uhr"].ToString().Trim() == string.Empty || row["end2_uhr"].ToString() == "  :  " || row["end2_uhr"].ToString() == "    ")
						{
							aktuellesEnddatum = DateTime.Parse(row["end2_datum"].ToString().Trim().Substring(0, 10) + " 23:59:59");
						}
						else
						{
							aktuellesEnddatum = DateTime.Parse(row["end2_datum"].ToString().Trim().Substring(0, 10) + " " + row["end2_uhr"].ToString().Trim() + ":00");
						}

						// Operations whose article (betauf.artnr) cannot be resolved by GetArtikel
						// are skipped entirely.
						if (GetArtikel(row["artnr"].ToString().Trim()) != null)
						{
							ubBoKostst kostst = null;
							bool plankostenstelle = false;

							// A planning cost centre (plankostst, selected from 33.6 on) takes
							// precedence when it resolves; otherwise the regular kostst is used.
							// IstPlankostenstelle records which one was chosen. If neither
							// resolves, the row is dropped.
							if (row.Table.Columns.Contains("plankostst"))
							{
								if (!String.IsNullOrEmpty(row["plankostst"].ToString().Trim()))
								{
									kostst = GetKostst(row["plankostst"].ToString().Trim());
								}
							}

							if (kostst == null)
							{
								kostst = GetKostst(row["kostst"].ToString().Trim());
							}
							else
							{
								plankostenstelle = true;
							}

							if (kostst != null)
							{
								ubBoKostgru kostgru = kostst.KostgruItem;

								if (kostst != null || kostgru != null || xLoadPlanungstellvertretermitglieder)
								{//Minimalanforderung

								    ubBoArbeitsgang newArbeitsgang;

                                    #region Loading

                                    #region KEYS (not KEYS but identifier)

                                    string betaufnr = row["betaufnr"].ToString().Trim();
									int posnr = int.Parse(row["posnr"].ToString().Trim());
									string arbgangnr = row["arbgangnr"].ToString().Trim();

									#endregion

									#region TEXT

									string bezeich1 = row["bezeich1"].ToString().Trim();
									string bezeich2 = row["bezeich2"].ToString().Trim();
									string bezeich3 = row["bezeich3"].ToString().Trim();
									string bezmem = row["bezmem"].ToString().Trim();

									#endregion

									#region SYSTEM

									// The number is cast straight to ubEnumArbgangZustand; a value
									// without a matching member still passes the cast.
									ubEnumArbgangZustand zustand = (ubEnumArbgangZustand)int.Parse(row["zustand"].ToString().Trim());

									#endregion

									#region TIME

									double ruestzeit = double.Parse(row["ruestzeit"].ToString().Trim());
									double stueckzeit = double.Parse(row["stueckzeit"].ToString().Trim());
									double prozessZeit = double.Parse(row["stzeitpro"].ToString().Trim());
									double anglfaktor = double.Parse(row["anglfaktor"].ToString().Trim());
									double kapfaktor = double.Parse(row["kapfaktor"].ToString().Trim());
									double einlegzeit = double.Parse(row["einlegzeit"].ToString().Trim());
									double anzRes = double.Parse(row["anzres"].ToString().Trim());
									double ueberlapp = double.Parse(row["ueberlapp"].ToString().Trim());

									double wartezeit = double.Parse(row["wartezeit"].ToString().Trim());
									double stdprotag = double.Parse(row["Stdprotag"].ToString().Trim());
									double zusatzStangenvorschubInSek = double.Parse(row["Zusstang"].ToString().Trim());
									double liegezeit = double.Parse(row["Liegezeit"].ToString().Trim());
									double bedienfakt = double.Parse(row["Bedienfakt"].ToString().Trim());

									string kalender = row["kalender"].ToString().Trim();

									#endregion

									#region NUMBER

									double gutmenge = double.Parse(row["gutmenge"].ToString().Trim());
								    // Negative good quantities are clamped to 0, so they neither
								    // raise Restmenge nor trigger the order status change at the
								    // end.
								    if (gutmenge < 0)
								    {
								        gutmenge = 0;
								    }

								    double afomenge = double.Parse(row["afomenge"].ToString().Trim());
									double ausschuss = double.Parse(row["ausschuss"].ToString().Trim());


									#endregion

									#region CHECK - Boolean

									// VFP logical columns arrive as Boolean values whose text is
									// "True" or "False", which bool.Parse accepts; kennzeich feeds
									// APSFixiert.
									bool fixiert = bool.Parse(row["fixiert"].ToString().Trim());
									bool aPSFixiert = bool.Parse(row["kennzeich"].ToString().Trim());
									bool freigegeben = bool.Parse(row["freigabe"].ToString().Trim());

									#endregion

									#region Object()

									#region Wbz

									double wbz = double.Parse(row["wbz"].ToString().Trim());

									#endregion

									#region kalender

									// Calendar choice, first match wins: the calendar named in the
									// operation's own kalender field (flagged as own even if the
									// name is not found), then the cost centre's calendar, then
									// the default calendar when the cost centre's ID equals its
									// group's ID. Any result that is still null falls back to
									// SettingsHelper.IntSetting.DefaultKalender.
									BOTerminierungKalender kalenderItem = null;
									bool eigenerKalender = false;
									bool eigenerTempKalender = false;

									// falls arbeitsplan kalender vorhanden ist verwenden
									if (!string.IsNullOrEmpty(kalender))
									{
									    kalenderItem = DataStoreManager.KalenderList.Find(xF => xF.KalenderName == kalender);
										eigenerKalender = true;
									}
									else if (kostst?.KalenderItem != null)
									{
										// standardkalender der kostenstelle verwenden
										kalenderItem = kostst.KalenderItem;
										eigenerKalender = false;
									}
									else if (kostst != null && kostgru != null && kostst.KoststID == kostgru.KostgruID.ToString())
									{
										// einsatzgruppenstandardkalender verwenden
										kalenderItem = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
										eigenerKalender = false;
									}

									if (kalenderItem == null)
									{
										// Falls der beim Auftrag hinterlegte Kalender gelöscht wurde
										kalenderItem = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
										eigenerKalender = false;
									}

									// Neuen eigenen temporären Kalender setzen bei Stunden pro Tag > 0
									if (stdprotag > 0 && kalenderItem != null)
									{
										// A positive hours-per-day value replaces the chosen
										// calendar with one derived by
										// ArbeitsgangHelper.GetEigenerKalender. Both flags are
										// set, marking the calendar as own and temporary.
										kalenderItem = ArbeitsgangHelper.GetEigenerKalender(kalenderItem, stdprotag);
										eigenerKalender = true;
										eigenerTempKalender = true;
									}

									// Neuen eigenen kapazitätsneutralen Zusatzminuten-temporären Kalender setzen falls Parameter gesetzt und Menge stimmt
									if (zusatzStangenvorschubInSek > 0 & mengenmittels08 && kalenderItem != null)
									{
										// The extra minutes are estimated as Zusstang times
										// stueckzeit divided by stzeitpro, with 1 used when
										// stzeitpro is 0. Example: Zusstang 30, stueckzeit 2,
										// stzeitpro 4 gives 30 × 0.5 = 15. This step runs after
										// the hours-per-day step, so it builds on that derived
										// calendar when one was made.
										double zusatzminutenGeschaetzt = zusatzStangenvorschubInSek * (stueckzeit / (prozessZeit > 0 ? prozessZeit : 1));
										kalenderItem = GetEigenerKalenderZusatzminuten(kalenderItem, zusatzminutenGeschaetzt);
										eigenerKalender = true;
										eigenerTempKalender = true;
									}


									#endregion

									#region TimeSpan

									#region Wartezeit

									// Wartezeit is counted in the unit from WARTEZEITEINHEIT: days
									// by default, hours for "STUNDEN", minutes for "MINUTEN"; any
									// other text stays days. The int cast truncates, so 2.5
									// becomes 2 units. Liegezeit below follows the same rule with
									// LIEGEZEITEINHEIT.
									TimeSpan wartezeitSpan = new TimeSpan((int)wartezeit, 0, 0, 0);

									if (warteeinheit == "STUNDEN")
									{
										wartezeitSpan = new TimeSpan((int)wartezeit, 0, 0);
									}

									if (warteeinheit == "MINUTEN")
									{
										wartezeitSpan = new TimeSpan(0, (int)wartezeit, 0);
									}

									#endregion

									#region Liegezeit

									TimeSpan liegezeitSpan = new TimeSpan((int)liegezeit, 0, 0, 0);

									if (liegezeiteinheit == "STUNDEN")
									{
										liegezeitSpan = new TimeSpan((int)liegezeit, 0, 0);
									}

									if (liegezeiteinheit == "MINUTEN")
									{
										liegezeitSpan = new TimeSpan(0, (int)liegezeit, 0);
									}

									#endregion

									#endregion

									#endregion



									// Every load creates a new Guid, so an operation's ID differs
									// between loads. BetaufItem is looked up by the numeric order
									// number, so betaufnr must parse as int.
									newArbeitsgang = new ubBoArbeitsgang { ID = Guid.NewGuid(), BetaufItem = GetBetauf(int.Parse(betaufnr)) };

									// The operation is kept only if its production order is
									// loaded; with NurEingelasteteBaBeruecksichtigen, that order's
									// BAStatusNummer must also be at least 1.
									if (newArbeitsgang.BetaufItem != null && (!(SettingsHelper.ExtSetting.NurEingelasteteBaBeruecksichtigen && (newArbeitsgang.BetaufItem.BAStatusNummer < 1))))
									{
										#region Write Temp private Fields

										newArbeitsgang.KostgruItem = kostgru;
										newArbeitsgang.KoststItem = kostst;
										newArbeitsgang.IstPlankostenstelle = plankostenstelle;

										newArbeitsgang.End2datum = aktuellesEnddatum;

										#region KEYS (not KEYS but identifier)

										newArbeitsgang.Arbposnr = posnr;
										newArbeitsgang.ArbgangNr = arbgangnr;

										#endregion

										#region TEXT
										newArbeitsgang.ArbBezeich1 = bezeich1;
										newArbeitsgang.ArbBezeich2 = bezeich2;
										newArbeitsgang.ArbBezeich3 = bezeich3;
										newArbeitsgang.ArbBezeichMem = bezmem;
										newArbeitsgang.Fixiert = fixiert;
										newArbeitsgang.APSFixiert = aPSFixiert;
										newArbeitsgang.Freigegeben = freigegeben;

										#endregion

										#region SYSTEM

										newArbeitsgang.Zustand = zustand;

										#endregion

										#region Object

										newArbeitsgang.Kalender = kalenderItem;
										newArbeitsgang.IstEigenerKalender = eigenerKalender;
										newArbeitsgang.IstEigenerTemporaererKalender = eigenerTempKalender;

										#endregion

										#region Time

										newArbeitsgang.Ruestzeit = ruestzeit;
										newArbeitsgang.Stueckzeit = stueckzeit;
										newArbeitsgang.Stzeitpro = prozessZeit;
										newArbeitsgang.Anglfaktor = anglfaktor;
										newArbeitsgang.Kapfaktor = kapfaktor;
									    // A Kapfaktor of exactly 0 from the row is replaced by the
									    // cost centre's Kapfaktor when that value is positive; any
									    // non-zero row value is kept.
									    if (newArbeitsgang.Kapfaktor == 0.0 &&
									        newArbeitsgang.KoststItem != null &&
									        newArbeitsgang.KoststItem.Kapfaktor > 0)
									    {
									        newArbeitsgang.Kapfaktor = newArbeitsgang.KoststItem.Kapfaktor;
									    }
										newArbeitsgang.Einlegzeit = einlegzeit;
										newArbeitsgang.Anzres = anzRes;
										newArbeitsgang.Ueberlappungsfaktor = ueberlapp;
										newArbeitsgang.Wartezeit = wartezeitSpan;
										newArbeitsgang.ZusStang = zusatzStangenvorschubInSek;
										newArbeitsgang.StdProTag = stdprotag;
										newArbeitsgang.Liegezeit = liegezeitSpan;
										newArbeitsgang.Bedienfakt = bedienfakt;

										#endregion

										#region Number

										// Menge starts as the order quantity; a split child may
										// replace it just below, before Restmenge is derived from
										// it.
										newArbeitsgang.Menge = newArbeitsgang.BetaufItem.Menge;
										newArbeitsgang.Gutmenge = gutmenge;
										newArbeitsgang.Ausschuss = ausschuss;

										newArbeitsgang.Vsplittme = double.Parse(row["vsplittme"].ToString().Trim());
										newArbeitsgang.Ksplittme = double.Parse(row["ksplittme"].ToString().Trim());
										newArbeitsgang.StZeitChargen = row["stzeitch"].ToString() == "True";
										newArbeitsgang.Afomenge = afomenge;
										newArbeitsgang.MDEArbeitsgang = row["mde"].ToString() == "True";
										newArbeitsgang.Splparent = row["splparent"].ToString();
										newArbeitsgang.Zeitschl = row["zeitschl"].ToString().Trim();

										// For a split child (splparent not empty) a positive
										// afomenge becomes the operation's quantity; for example,
										// an afomenge of 40 on an order of 100 gives Menge 40.
										if (newArbeitsgang.Splparent != string.Empty)
										{
											if (afomenge > 0)
											{
												newArbeitsgang.Menge = afomenge; //setting the aa-menge for that process step
											}
										}

										// Restmenge = Menge − (Gutmenge + Ausschuss) + vsplittme,
										// with scrap left out when
										// AusschussWirdGenerellNachproduziert is set. Example:
										// Menge 100, good 60, scrap 5, vsplittme 0 gives 35, or 40
										// with that setting. With BDEBUCH13 = 1 this step is
										// skipped and Restmenge keeps the object's current value.
										if (bdebuch13 != 1)
										{
											newArbeitsgang.Restmenge = newArbeitsgang.Menge - (gutmenge + (SettingsHelper.ExtSetting.AusschussWirdGenerellNachproduziert ? 0 : ausschuss)) + (double.Parse(row["vsplittme"].ToString().Trim()));
										}

										// Overproduction on an unfinished operation with reported
										// quantities: Restmenge becomes Menge ×
										// ProzAufschlagBeiUeberproduktion / 100, rounded. Example:
										// Menge 100 and good 110 give −10; at 10% the result is
										// 10. If the result equals Menge (at 100%), one piece is
										// added, giving 101.
										if (newArbeitsgang.Restmenge < 0 && newArbeitsgang.Gutmenge + newArbeitsgang.Ausschuss > 0 && newArbeitsgang.Zustand != ubEnumArbgangZustand.FertigenBeendet)
										{
											newArbeitsgang.Restmenge = Math.Round((newArbeitsgang.Menge * Convert.ToDouble(SettingsHelper.ExtSetting.ProzAufschlagBeiUeberproduktion)) / 100);

											if (newArbeitsgang.Restmenge == newArbeitsgang.Menge)
											{
												newArbeitsgang.Restmenge = newArbeitsgang.Menge + 1;
											}
										}

										// The order's Restmenge can override everything above, and
										// a negative RettArbeitsgangStatus then forces 0; the
										// order of these assignments decides which value wins.
										if (SettingsHelper.ExtSetting.TerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden)
										{
											newArbeitsgang.Restmenge = newArbeitsgang.BetaufItem.Restmenge;
										}

										if (newArbeitsgang.RettArbeitsgangStatus < 0)
										{
											newArbeitsgang.Restmenge = 0;
										}


										newArbeitsgang.Ausschuss = double.Parse(row["ausschuss"].ToString().Trim());

										newArbeitsgang.Wbzeit = wbz;
										newArbeitsgang.Koststwech = (ubEnumKoststwech)int.Parse(row["koststwech"].ToString().Trim());

										// An empty (Leer) Koststwech value is treated as Alle.
										if (newArbeitsgang.Koststwech == ubEnumKoststwech.Leer)
										{
											newArbeitsgang.Koststwech = ubEnumKoststwech.Alle;
										}

										// Bestpo entries are matched on order number and position
										// in the shared DataStoreManager.BestpoList.
										newArbeitsgang.Bestpolist = DataStoreManager.BestpoList.FindAll(xF => xF.Betaufnr == newArbeitsgang.BetaufItem.Betaufnr && xF.Betaufposnr == newArbeitsgang.Arbposnr);

										// liefnr must parse as int; only a positive number leads
										// to a Lieferant lookup.
										if (int.Parse(row["liefnr"].ToString()) > 0)
										{
											newArbeitsgang.LieferantenItem = GetLieferant(int.Parse(row["liefnr"].ToString()));
										}

										#endregion

										if (newArbeitsgang.Bestpolist.Count == 0)
										{
											newArbeitsgang.Bestpolist = new List<ubBoBestpo>();
										}

										#region Settings

										// With MajestyDlzTerminierungNichtNotwendig, an operation
										// without a usable planned start (default, MinValue or
										// year 1899) gets one. If all four time values are zero, a
										// Stueckzeit of 5 with Zeitschl "D" is set. The start then
										// falls back to the order's EndeDat, then StartDat, then
										// Anlagedatum, then DateTime.Now.
										if (SettingsHelper.ExtSetting.GrobTerminierungsArt == ubEnumDlzTerminierungsart.MajestyDlzTerminierungNichtNotwendig)
										{
											if (sollBegin.In(default(DateTime), DateTime.MinValue) || sollBegin.Year == 1899)
											{
											    if (newArbeitsgang.Stueckzeit == 0 && newArbeitsgang.Ruestzeit == 0 &&
									                newArbeitsgang.Wbzeit == 0 && newArbeitsgang.Liegezeit == TimeSpan.Zero)
											    {
											        newArbeitsgang.Stueckzeit = 5; //"Dummy"-Vorgabe zeit
											        newArbeitsgang.DummyVorgabezeit = true;
											        newArbeitsgang.Zeitschl = "D";
                                                }

												// Each later fallback applies only while sollBegin
												// is still unset, so the first usable order date in
												// this chain wins.
												if (newArbeitsgang.BetaufItem.EndeDat != DateTime.MinValue)
												{
													sollBegin = newArbeitsgang.BetaufItem.EndeDat;
												}

												if (sollBegin.In(default(DateTime), DateTime.MinValue) || sollBegin.Year == 1899)
												{
													if (newArbeitsgang.BetaufItem.StartDat != DateTime.MinValue)
													{
														sollBegin = newArbeitsgang.BetaufItem.StartDat;
													}
												}

												if (sollBegin.In(default(DateTime), DateTime.MinValue) || sollBegin.Year == 1899)
												{
													if (newArbeitsgang.BetaufItem.Anlagedatum != DateTime.MinValue)
													{
														sollBegin = newArbeitsgang.BetaufItem.Anlagedatum;
													}
												}

												if (sollBegin.In(default(DateTime), DateTime.MinValue) || sollBegin.Year == 1899)
												{
													sollBegin = DateTime.Now;
												}

												// This flag sends the operation through forward
												// scheduling in the TERM block below.
												ersteManuellePlanungsInformation = true;
											}
										}

										// Start selection, where later steps override earlier
										// ones: the actual begin if set, otherwise the planned
										// start. A set beg2 date then replaces it and is also
										// stored as AktuellerStartTermin. InitStartTermin is set
										// only from an actual begin.
										if (istBegin != DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture))
										{
											newArbeitsgang.StartTermin = istBegin;
											newArbeitsgang.InitStartTermin = istBegin;
										}
										else
										{
											newArbeitsgang.StartTermin = sollBegin;
										}

										if (aktuellerStartdatum != DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture))
										{
											newArbeitsgang.StartTermin = aktuellerStartdatum;
											newArbeitsgang.AktuellerStartTermin = aktuellerStartdatum;
										}

										// This test and the istEnde test use .Date because an end
										// without a time was built with 23:59:59, so an unset end
										// is 30.12.1899 23:59:59 and would never equal the
										// midnight sentinel. With ISTAGAktuellerStart, if end2's
										// date is not before beg2's, StartTermin moves to the end2
										// value.
										if ((aktuellesEnddatum.Date != DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture)) && aktuellesEnddatum.Date >= aktuellerStartdatum.Date && SettingsHelper.ExtSetting.ISTAGAktuellerStart)
										{
											newArbeitsgang.StartTermin = aktuellesEnddatum;
										}

										// An actual end sets EndeTermin. Otherwise the start falls
										// back to the plan when there is no actual begin, and the
										// planned end is used only if it lies after StartTermin;
										// if it does not, EndeTermin keeps its previous value.
										if (istEnde.Date != DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture))
										{
											newArbeitsgang.EndeTermin = istEnde;
										}
										else
										{
											if (istBegin == DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture))
											{
												newArbeitsgang.StartTermin = sollBegin;
											}
											if (sollEnde > newArbeitsgang.StartTermin)
											{
												newArbeitsgang.EndeTermin = sollEnde;
											}
										}

                                        // Planned dates overwrite the ones chosen above for every
                                        // operation that is neither istIstArbgang nor stopped.
                                        // Stopped operations get them too when the
                                        // LEITSTAND/VERWENDEN/STOPAFOS parameter is "J". Actual
                                        // operations that are not stopped, and stopped ones
                                        // without that parameter, keep their dates.
                                        if (   (!(newArbeitsgang.istIstArbgang() || (newArbeitsgang.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt)))
                                            || ((FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "J") && (newArbeitsgang.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt)))   
                                        {
											newArbeitsgang.StartTermin = sollBegin;
											newArbeitsgang.EndeTermin = sollEnde;
										}

										// With TerminierungAHISTArbeitsgaengePlanbar, actual
										// operations at an external cost centre also go back to
										// their planned dates.
										if (newArbeitsgang.istIstArbgang() && SettingsHelper.ExtSetting.TerminierungAHISTArbeitsgaengePlanbar)
										{
											if (newArbeitsgang.KoststItem != null && newArbeitsgang.KoststItem.Extern)
											{
												newArbeitsgang.StartTermin = sollBegin;
												newArbeitsgang.EndeTermin = sollEnde;
											}
										}

										// A zero-length interval is widened to one hour; for
										// example, 08:00 to 08:00 becomes 08:00 to 09:00.
										if (newArbeitsgang.StartTermin == newArbeitsgang.EndeTermin)
										{
											newArbeitsgang.EndeTermin = newArbeitsgang.StartTermin.AddHours(1);
										}

										// Finished operations whose actual end lies after their
										// actual begin show their actual dates. If only the end is
										// known (the begin is the sentinel), the start is set one
										// day before the end.
										if (newArbeitsgang.Zustand == ubEnumArbgangZustand.FertigenBeendet && istBegin != DateTime.MinValue && istEnde != DateTime.MinValue && istEnde > istBegin)
										{
											if (istBegin == DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture))
											{
												istBegin = istEnde.AddDays(-1);
											}

											newArbeitsgang.StartTermin = istBegin;
											newArbeitsgang.EndeTermin = istEnde;
										}

										newArbeitsgang.Bemmem = row["bemmem"].ToString().Trim();
										newArbeitsgang.Ugrund = row["ugrund2"].ToString().Trim();

										int ugrund;

										// When ugrund2 is empty, a positive numeric ugrund is
										// looked up in firm parameter BDEUGRUND. The value, with
										// "\<" removed, is split at commas, and the first entry
										// longer than two characters whose first character equals
										// the number supplies the text, with ":" and the number
										// removed. Example: entry "2:Material" with ugrund 2 gives
										// "Material". Only the first character is compared, so a
										// match needs a one-digit number.
										if (newArbeitsgang.Ugrund == string.Empty && row["ugrund"].ToString().Trim() != string.Empty && int.TryParse(row["ugrund"].ToString().Trim(), out ugrund) && ugrund > 0)
										{
											foreach (string ugrundItem in FirmParaManager.GetFirmParaWert2("BDEUGRUND").Replace("\\<", "").Split(','))
											{
												if (ugrundItem.Length > 2 && ugrundItem.Substring(0, 1) == ugrund.ToString())
												{
													newArbeitsgang.Ugrund = ugrundItem.Replace(":", "").Replace(ugrund.ToString(), "").Trim();

													break;
												}
											}
										}

										newArbeitsgang.Ist_Ruestzeit = double.Parse(row["ist_ruest"].ToString());
										newArbeitsgang.Ist_Stueckzeit = double.Parse(row["ist_stueck"].ToString());

										newArbeitsgang.GesamtansichtAusblenden = bool.Parse(row["keinbalken"].ToString().Trim());
										newArbeitsgang.Maschplan = row["maschplan"].ToString() == "True";
										newArbeitsgang.Sollstunden = double.Parse(row["sollstd"].ToString());

										newArbeitsgang.ZustandFixiert = bool.Parse(row["zustandfix"].ToString().Trim());

										newArbeitsgang.StueckProTakt = double.Parse(row["stprotakt"].ToString().Trim());

										// A werkzeug article number replaces this order position's
										// entries in the shared DataStoreManager.WerkzeugList with
										// one new ubBoWerkzeug tied to this operation's ID. A
										// number that GetArtikel cannot resolve becomes a minimal
										// ubBoArtikel with Artnr and Matchcode set to it.
										string artikelnr = row["werkzeug"].ToString().Trim();
										if (!string.IsNullOrEmpty(artikelnr))
										{
											DataStoreManager.WerkzeugList.RemoveAll(
												xF => xF.Betaufnr == newArbeitsgang.BetaufItem.Betaufnr.ToString() && xF.Positionsnummer == newArbeitsgang.Arbposnr);

											ubBoArtikel artikel = GetArtikel(artikelnr) ??
											                      new ubBoArtikel { Artnr = artikelnr, Matchcode = artikelnr };

											ubBoArtikel werkzeugArtikel = artikel;

											if (werkzeugArtikel != null)
											{
												ubBoWerkzeug werkzeug = new ubBoWerkzeug
												{
													IDArbeitsplanBA = newArbeitsgang.ID,
													WerkzeugArtikelItem = werkzeugArtikel,
													Betaufnr = newArbeitsgang.BetaufItem.Betaufnr.ToString(),
													Positionsnummer = newArbeitsgang.Arbposnr
												};

												DataStoreManager.WerkzeugList.Add(werkzeug);
											}
										}

										// korrmenge, mfmenge, mde_menge and the spbeg/spend
										// columns are selected only from file version 31 on, which
										// is why each read is guarded by Columns.Contains.
										if (row.Table.Columns.Contains("korrmenge"))
										{
											newArbeitsgang.Korrmenge = double.Parse(row["korrmenge"].ToString());
										}

										if (row.Table.Columns.Contains("mfmenge"))
										{
											newArbeitsgang.Materialfehlmenge = double.Parse(row["mfmenge"].ToString());
										}

										if (row.Table.Columns.Contains("mde_menge"))
										{
											newArbeitsgang.MDEMenge = double.Parse(row["mde_menge"].ToString());
										}

										// Latest start and end are parsed with TryParse, so an
										// unparsable value leaves the property unchanged. Here a
										// missing time means midnight, unlike the end-of-day rule
										// used for the other end dates.
										if (row.Table.Columns.Contains("spbeg_dat"))
										{
											DateTime spaetermin;
											if (row["spbeg_uhr"].ToString().Trim() != string.Empty)
											{
												if (DateTime.TryParse(row["spbeg_dat"].ToString().Trim().Substring(0, 10) + " " + row["spbeg_uhr"].ToString().Trim() + ":00", out spaetermin))
												{
													newArbeitsgang.SpatesterBeginn = spaetermin;
												}
											}
											else
											{
												if (DateTime.TryParse(row["spbeg_dat"].ToString().Trim().Substring(0, 10) + " " + "00:00:00", out spaetermin))
												{
													newArbeitsgang.SpatesterBeginn = spaetermin;
												}
											}

											DateTime spaetestesEnde;
											if (row["spend_uhr"].ToString().Trim() != string.Empty)
											{
												if (DateTime.TryParse(row["spend_dat"].ToString().Trim().Substring(0, 10) + " " + row["spend_uhr"].ToString().Trim() + ":00", out spaetestesEnde))
												{
													newArbeitsgang.SpatestesEnde = spaetestesEnde;
												}
											}
											else
											{
												if (DateTime.TryParse(row["spend_dat"].ToString().Trim().Substring(0, 10) + " " + "00:00:00", out spaetestesEnde))
												{
													newArbeitsgang.SpatestesEnde = spaetestesEnde;
												}
											}

											// An unset latest end (year 1899, or year 1 from a
											// default DateTime) is set to 31.12.2099.
											if (newArbeitsgang.SpatestesEnde.Year.In(1899, 1))
											{
												newArbeitsgang.SpatestesEnde = DateTime.Parse("31.12.2099 00:00:00");
											}
										}

										newArbeitsgang.Lohnschein = row["lohnschein"].ToString() == "True";
										newArbeitsgang.Variante = row["variante"].ToString().Trim();
										newArbeitsgang.Prioritaet = int.Parse(row["fertrfolge"].ToString().Trim());

										newArbeitsgang.CNCProgrammnummer = row["cncprog"].ToString().Trim();

									    // When prozfort (35.1+) parses, it sets both
									    // ProzentualerFertigungsfortschrittBDE and
									    // ProzentualerFertigungsfortschritt to the same value.
									    double prozentualerFertigungsfortschrittBDE = 0;
									    if (row.Table.Columns.Contains("prozfort"))
									    {
									        if (double.TryParse(row["prozfort"].ToString(), out prozentualerFertigungsfortschrittBDE))
									        {
									            newArbeitsgang.ProzentualerFertigungsfortschrittBDE =
									                prozentualerFertigungsfortschrittBDE;
									            newArbeitsgang.ProzentualerFertigungsfortschritt =
									                prozentualerFertigungsfortschrittBDE;
                                            }
									    }

									    // The Planungstellvertreter flags (35.8+) are read with
									    // TryParse, so a missing column or an unparsable value
									    // leaves the defaults in place.
									    bool planstellv; 
									    if (row.Table.Columns.Contains("planstellv"))
                                        {
                                            if (bool.TryParse(row["planstellv"].ToString(), out planstellv))
                                            {
                                                newArbeitsgang.Planungstellvertreter = planstellv;
                                            }
                                        }

									    bool planstellm;
									    if (row.Table.Columns.Contains("planstellm"))
									    {
									        if (bool.TryParse(row["planstellm"].ToString(), out planstellm))
									        {
									            newArbeitsgang.Planungstellvertretermitglied = planstellm;
									        }
									    }

										// Bearbeiter is linked only when persnr parses, a matching
										// entry exists in DataStoreManager.PersonalList, and that
										// entry's Persnr is not 0.
										if (row["persnr"].ToString() != string.Empty)
										{
											int persnr;

											if (int.TryParse(row["persnr"].ToString(), out persnr))
											{
												ubBoPersonal bearbeiter = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.Persnr == persnr);

												if (bearbeiter != null)
												{
													if (bearbeiter.Persnr != 0)
													{
														newArbeitsgang.Bearbeiter = bearbeiter;
													}
												}
											}
										}

										#region List<ubBoBestpo>

										// AHBestellungen receives this order position's Bestpo
										// entries other than Rahmen ones, and is assigned only
										// when at least one exists.
										List<ubBoBestpo> ahrahmenbestpo = DataStoreManager.BestpoList.FindAll(xF => xF.Betaufnr == newArbeitsgang.BetaufItem.Betaufnr && xF.Betaufposnr == newArbeitsgang.Arbposnr && xF.Bestart != ubEnumBestart.Rahmen);

										if (ahrahmenbestpo.Any())
										{
											newArbeitsgang.AHBestellungen = ahrahmenbestpo;
										}

										#endregion


										#endregion

										#region TERM

										// Up to three triggers run an immediate forward scheduling
										// of this operation without Anschluss: a planned start was
										// filled in above, a Produzieren operation has no end, or
										// a split child has a positive Afomenge. Each run resets
										// ArbeitsgangStatus to Standard and ArbeitsgangVerschoben
										// to MinValue. An operation that meets several triggers is
										// scheduled several times, and the last run stands.
										if (ersteManuellePlanungsInformation)
										{
											TerminierungsManagerLeitstand manuellerTerm = new TerminierungsManagerLeitstand(newArbeitsgang)
											{
												TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
												AnschlussVariante = { Anschluss = false }
											};

											manuellerTerm.StartTerminierung();

											newArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
											newArbeitsgang.ArbeitsgangVerschoben = DateTime.MinValue; 
										}

										if (newArbeitsgang.EndeTermin == DateTime.MinValue && newArbeitsgang.Zustand == ubEnumArbgangZustand.Produzieren)
										{
											// Wird benötigt für AA PRODUZIEREN ohne Bestätigten Endtermin wird neu Terminiert (Problem bei Live-Termin)
											TerminierungsManagerLeitstand manuellerTerm = new TerminierungsManagerLeitstand(newArbeitsgang)
											{
												TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
												AnschlussVariante = { Anschluss = false }
											};

											manuellerTerm.StartTerminierung();

											newArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
											newArbeitsgang.ArbeitsgangVerschoben = DateTime.MinValue;
										}

										if (newArbeitsgang.Splparent != null && newArbeitsgang.Splparent.Trim() != string.Empty && newArbeitsgang.Afomenge > 0)
										{
											TerminierungsManagerLeitstand manuellerTerm = new TerminierungsManagerLeitstand(newArbeitsgang)
											{
												TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
												AnschlussVariante = { Anschluss = false }
											};

											manuellerTerm.StartTerminierung();

											newArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
											newArbeitsgang.ArbeitsgangVerschoben = DateTime.MinValue;
										}

										// For operations that are not istIstArbgang, the target
										// hours become the Durchlaufzeit; for example, sollstd 7.5
										// gives 7 h 30 min.
										if (!newArbeitsgang.istIstArbgang())
										{
											if (row["sollstd"].ToString() != string.Empty)
											{

												newArbeitsgang.TerminierungsDetail = new BOTerminierungsDetail { Durchlaufzeit = TimeSpan.FromHours(double.Parse(row["sollstd"].ToString().Trim())) };

												// Bei Split 13 den Zweitvorgang aus dem sollstd auerechnen
												if (newArbeitsgang.Vsplittme > 0)
												{
													// With vsplittme > 0, the Durchlaufzeit comes from
													// scheduling a clone instead. The clone gets fresh
													// ID and dbiRefArbgang values, is marked as not
													// added to the graphic, and is scheduled with
													// StartTerminierung(false). Only its Durchlaufzeit
													// is copied back to the original.
													ubBoArbeitsgang newArbeitsgang2 = newArbeitsgang.Clone() as ubBoArbeitsgang;
													if (newArbeitsgang2 != null)
													{
														newArbeitsgang2.ID = Guid.NewGuid();
														newArbeitsgang2.dbiRefArbgang = Guid.NewGuid();
														newArbeitsgang2.DbiRefArbgangAddedToGraphic = false;
														TerminierungsManagerLeitstand manuellerTerm = new TerminierungsManagerLeitstand(newArbeitsgang2)
														{
															TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
															AnschlussVariante = { Anschluss = false }
														};

														manuellerTerm.StartTerminierung(false);

														newArbeitsgang.TerminierungsDetail.Durchlaufzeit = newArbeitsgang2.TerminierungsDetail.Durchlaufzeit;

														newArbeitsgang2 = null;
													}
												}
											}
										}

										#endregion

										// The key is the order number followed by the position;
										// for example, 1234 and 5 give "12345". TryAdd keeps the
										// first entry stored for a key.
										initialArbeitsgangDict.TryAdd(string.Format("{0}{1}", newArbeitsgang.BetaufItem.Betaufnr, newArbeitsgang.Arbposnr), InitialArbeitsgangManager.CreateInitialArbeitsgangItem(newArbeitsgang));

										#endregion

										#endregion

										liste.Add(newArbeitsgang);

										if (newArbeitsgang.BetaufItem != null)
										{
											// An order below status number 80 gets BAStatus
											// "Gutmengenrückmeldung" as soon as any of its loaded
											// operations has a positive good quantity.
											if (newArbeitsgang.BetaufItem.BAStatusNummer < 80 && gutmenge > 0)
											{
												newArbeitsgang.BetaufItem.BAStatus = "Gutmengenrückmeldung";
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// The result is ordered by StartTermin, whatever order the rows arrived in from the
			// database.
			List<ubBoArbeitsgang> neueListe = liste.OrderBy(xF => xF.StartTermin).ToList();

			// The main stamp advances only after an incremental normal load whose query raised no
			// QueryException, so after a failed query the next call filters from the old stamp
			// again. Calls with xMitUpdateStatus leave it unchanged.
			if (!xMitUpdateStatus && !string.IsNullOrEmpty(_TimeStampLastRefresh) && sqlResultOfMajestyProductionManager.QueryException == null && !xLoadPlanungstellvertretermitglieder)
			{
				_TimeStampLastRefresh = (Math.Round(((double.Parse((Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0)).ToString())) * 100000) + double.Parse(Math.Round(DateTime.Now.AddSeconds(SettingsHelper.ExtSetting.MDEBDETimerOffset * -1).Subtract(DateTime.Today).TotalSeconds).ToString()))).ToString();
			}

			// In member mode only the member stamp advances; the QueryException is not checked
			// here.
			if (!xMitUpdateStatus && !string.IsNullOrEmpty(_TimeStampLastRefreshArbeitsgangstellvertreterMitglieder) && xLoadPlanungstellvertretermitglieder)
			{
				_TimeStampLastRefreshArbeitsgangstellvertreterMitglieder = (Math.Round(((double.Parse((Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0)).ToString())) * 100000) + double.Parse(Math.Round(DateTime.Now.AddSeconds(SettingsHelper.ExtSetting.MDEBDETimerOffset * -1).Subtract(DateTime.Today).TotalSeconds).ToString()))).ToString();
			}

			// With _SetBetriebsauftragTermineByArbeitsplan, each order in
			// DataStoreManager.BetaufList that has operations in this result gets StartDat =
			// earliest StartTermin and EndeDat = latest EndeTermin of those operations, processed
			// in parallel across orders. On an incremental load, neueListe holds only the rows
			// this query returned.
			if (_SetBetriebsauftragTermineByArbeitsplan)
			{
				Parallel.ForEach(DataStoreManager.BetaufList, xBetriebsauftrag =>
				{
					List<ubBoArbeitsgang> arbeitspanItem = neueListe.FindAll(xF => xF.BetaufItem.Betaufnr == xBetriebsauftrag.Betaufnr);

					if (arbeitspanItem.Any())
					{
						xBetriebsauftrag.StartDat = arbeitspanItem.Min(xF => xF.StartTermin);
						xBetriebsauftrag.EndeDat = arbeitspanItem.Max(xF => xF.EndeTermin);
					}
				});
			}

			TimeSpan dauerLadeArbeitsgang = DateTime.Now - startLadeArbeitsgang;

			// The snapshot dictionary is installed only when none exists yet; when one already
			// exists, the dictionary built by this call is not stored.
			if (DataStoreManager.InitialArbeitsgangDict == null || DataStoreManager.InitialArbeitsgangDict.Count == 0)
			{
				DataStoreManager.InitialArbeitsgangDict = initialArbeitsgangDict;
			}

			return neueListe;
		}

		#endregion
	}
}
