/*
 * Reads two kinds of data from the database and attaches them to in-memory state.
 * AddAuftragsBAKommissionen links Betauf items to the Aufpo items they are commissioned for, using
 * DataStoreManager.AufpoList and BetaufList, so it attaches nothing unless those lists are already
 * filled. It can then copy each main order's commissions to the orders that name it in Hautpaufnr.
 * LoadKostgru reads the resource groups and resolves their calendars. It rewrites settings entries
 * stored as the hash code of a group ID into the group's KUERZEL, then fills the static
 * _Kostengruppe list in SortMaschinen order and returns it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager;
using System.Security.Cryptography;
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
	public partial class MajestyDotNetDataHandler
	{
		/// <summary>
		/// With a null argument every open commission row is loaded. Otherwise the query is limited
		/// to that order number and every matching row is attached to the passed object.
		/// </summary>
		public static void AddAuftragsBAKommissionen(ubBoBetauf xBetaufItem = null)
		{
			// Returns without any change when CheckTableExists reports the table missing.
			if (!MajestyDotNetDataHandler.CheckTableExists("tab_Auftragposition_BAKommissionen"))
			{
				return;
			}
			// The WHERE tests columns of the joined tables, and NULL > 0 is not true, so rows with
			// no matching Betriebsauftrag or Auftragposition are dropped. Only rows with open rest
			// quantities on both sides remain.
			SqlCommand sqlCommand = new SqlCommand("SELECT tab_Auftragposition_BAKommissionen.ID, tab_Betriebsauftrag.NUMMER AS 'Betriebsauftragsnummer', tab_Auftrag.NUMMER as 'Auftragsnummer', tab_Auftragposition.POSITIONSNUMMER  FROM tab_Auftragposition_BAKommissionen LEFT JOIN tab_Betriebsauftrag ON tab_Auftragposition_BAKommissionen.IDBETRIEBSAUFTRAG = tab_Betriebsauftrag.ID LEFT JOIN tab_Auftragposition ON tab_Auftragposition_BAKommissionen.IDAUFTRAGPOSITION = tab_Auftragposition.ID LEFT JOIN tab_Auftrag ON tab_Auftragposition.IDAUFTRAG = tab_Auftrag.ID WHERE tab_Betriebsauftrag.Restmenge > 0 AND tab_Auftragposition.restmenge > 0");
			if (xBetaufItem != null)
			{
				object obj = sqlCommand.CommandText;
				// The number is appended without quotes, so Betaufnr 4711 yields "... AND
				// tab_Betriebsauftrag.nummer = 4711".
				sqlCommand.CommandText = string.Concat(new object[]
				{
					obj,
					" AND tab_Betriebsauftrag.nummer = ",
					xBetaufItem.Betaufnr
				});
			}
			QueryManagerDotNet queryManagerDotNet = new QueryManagerDotNet();
			foreach (DataRow dataRow in queryManagerDotNet.GetDatatableByDbCommand(sqlCommand).Rows)
			{
				int aufnr;
				int aufposnr;
				int betaufnr;
				// A DBNull value becomes an empty string, which fails TryParse, so a row with any
				// of the three numbers missing or non-numeric is skipped.
				if (int.TryParse(dataRow["Betriebsauftragsnummer"].ToString(), out betaufnr) && int.TryParse(dataRow["Auftragsnummer"].ToString(), out aufnr) && int.TryParse(dataRow["Positionsnummer"].ToString(), out aufposnr))
				{
					// The position is matched by order number plus position number. A row with no
					// loaded Aufpo is skipped.
					ubBoAufpo aufpo = DataStoreManager.AufpoList.FirstOrDefault((ubBoAufpo xF) => xF.Aufnr == aufnr && xF.Aufposnr == aufposnr);
					if (aufpo != null)
					{
						ubBoBetauf item = DataStoreManager.BetaufList.FirstOrDefault((ubBoBetauf xF) => xF.Betaufnr == betaufnr);
						// The passed object replaces the list lookup, so commissions attach to it
						// even when it is not in BetaufList.
						if (xBetaufItem != null)
						{
							item = xBetaufItem;
						}
						if (item != null)
						{
							ubBoBetaufKomm chKomm = new ubBoBetaufKomm(int.Parse(dataRow["Betriebsauftragsnummer"].ToString()));
							// new Guid throws a FormatException for a non-GUID ID, and nothing
							// here catches it.
							chKomm.ID = new Guid(dataRow["ID"].ToString().Trim());
							chKomm.Auftrag = aufpo;
							if (item.BetaufKommListe == null)
							{
								item.BetaufKommListe = new List<ubBoBetaufKomm>();
							}
							// Duplicates are detected by Auftrag.ID. When the same position
							// arrives twice, the first entry is kept.
							if (!item.BetaufKommListe.Exists((ubBoBetaufKomm xF) => xF.Auftrag.ID == chKomm.Auftrag.ID))
							{
								item.BetaufKommListe.Add(chKomm);
							}
							if (item.BetaufKommListe.Any<ubBoBetaufKomm>())
							{
								// Entries are only appended, so the customer always comes from the
								// first commission added.
								item.KundeKommission = item.BetaufKommListe.ElementAt(0).Auftrag.Kunde;
							}
						}
					}
				}
			}
			if (!SettingsHelper.ExtSetting.KommissionenNichtUeberHauptbetriebsauftragErmitteln)
			{
				// Each order with Hautpaufnr > 0 inherits the commissions of the order whose
				// Betaufnr equals that value. Main orders that are not loaded, or have no list,
				// are skipped.
				foreach (ubBoBetauf betaufItem in DataStoreManager.BetaufList.Where((ubBoBetauf x) => x.Hautpaufnr > 0))
				{
					ubBoBetauf hbaBetauf = DataStoreManager.BetaufList.FirstOrDefault((ubBoBetauf xF) => xF.Betaufnr == betaufItem.Hautpaufnr);
					if (hbaBetauf != null && hbaBetauf.BetaufKommListe != null)
					{
						if (betaufItem.BetaufKommListe == null)
						{
							betaufItem.BetaufKommListe = new List<ubBoBetaufKomm>();
						}
						foreach (ubBoBetaufKomm hauptBaKomm in hbaBetauf.BetaufKommListe)
						{
							// With the setting on, fully provided positions are skipped. For
							// example, Ablager 10 and Restmenge 10 is not inherited.
							if (SettingsHelper.ExtSetting.BereitgestellteAuftragspositionenIgnorieren && hauptBaKomm.Auftrag.Ablager >= hauptBaKomm.Auftrag.Restmenge)
							{
								continue;
							}
							// Here an existing entry is matched by Aufnr and Aufposnr rather than
							// by Auftrag.ID as in the first pass.
							if (betaufItem.BetaufKommListe.FirstOrDefault((ubBoBetaufKomm xF) => xF.Auftrag.Aufnr == hauptBaKomm.Auftrag.Aufnr && xF.Auftrag.Aufposnr == hauptBaKomm.Auftrag.Aufposnr) == null)
							{
								// A copy is added to the sub order, so the flag does not show on
								// the main order's own commission.
								betaufItem.BetaufKommListe.Add(new ubBoBetaufKomm(betaufItem.Betaufnr)
								{
									ID = hauptBaKomm.ID,
									Auftrag = hauptBaKomm.Auftrag,
									isHauptBAKomm = true
								});
							}
						}
						if (betaufItem.BetaufKommListe.Any<ubBoBetaufKomm>())
						{
							betaufItem.KundeKommission = betaufItem.BetaufKommListe.ElementAt(0).Auftrag.Kunde;
						}
					}
				}
			}
		}
		public static List<ubBoKostgru> LoadKostgru()
		{
			List<ubBoKostgru> kostgruListe = new List<ubBoKostgru>();
			// The static list is reset first, then either filled below or replaced by
			// kostgruListe.
			MajestyDotNetDataHandler._Kostengruppe = new List<ubBoKostgru>();
			SqlCommand sqlCommand = new SqlCommand("SELECT ID, BEZEICHNUNG, IDKALENDER, KUERZEL FROM tab_ProduktionsRessourcengruppe");
			DataTable datatableByDbCommand
					= new QueryManagerDotNet().GetDatatableByDbCommand(sqlCommand);
			foreach (DataRow dataRow
				in datatableByDbCommand.Rows)
			{
				ubBoKostgru kostgru = new ubBoKostgru
				{
					ID = new Guid(dataRow["ID"].ToString().Trim()),
					Bezeichnung
						= dataRow["BEZEICHNUNG"].ToString().Trim()
				};
				// When IDKALENDER is null or not a GUID, the parse fails and is swallowed. The ID
				// stays Guid.Empty and no calendar is looked up.
				Guid kalenderId = Guid.Empty;
				try
				{
					kalenderId = new Guid(dataRow["IDKALENDER"].ToString().Trim());
				}
				catch (Exception)
				{
				}
				if (kalenderId != Guid.Empty)
				{
					BOTerminierungKalender kalender = MajestyDotNetDataHandler.GetKalender(kalenderId);
					// KalenderItem is set even when GetKalender returns null. KalenderName is only
					// set for a found calendar.
					kostgru.KalenderItem = kalender;
					if (kalender != null)
					{
						kostgru.KalenderName = kalender.KalenderName;
					}
				}
				kostgru.KostgruID = dataRow["KUERZEL"].ToString().Trim();
				kostgruListe.Add(kostgru);
			}
			foreach (openedKostgru openedKostgru in SettingsHelper.ExtSetting.OpenedKostgru)
			{
				// A settings entry equal to a group's ID.GetHashCode() string is rewritten in
				// place to that group's KUERZEL. Entries that do not match are left as they are.
				ubBoKostgru openedTreffer = kostgruListe.FirstOrDefault((ubBoKostgru xF) => xF.ID.GetHashCode().ToString() == openedKostgru.KostgruID);
				if (openedTreffer != null)
				{
					openedKostgru.KostgruID = openedTreffer.KostgruID;
				}
			}
			List<string> hiddenListe
					= new List<string>();
			foreach (string hiddenKostgru
					in SettingsHelper.ExtSetting.HiddenKostgru)
			{
				// Hidden entries with no hash match are kept unchanged, so values already stored
				// as KUERZEL survive.
				ubBoKostgru hiddenTreffer = kostgruListe.FirstOrDefault((ubBoKostgru xF) => xF.ID.GetHashCode().ToString() == hiddenKostgru);
				if (hiddenTreffer != null)
				{
					hiddenListe.Add(hiddenTreffer.KostgruID);
				}
				else
				{
					hiddenListe.Add(hiddenKostgru);
				}
			}
			SettingsHelper.ExtSetting.HiddenKostgru = hiddenListe;
			// Unlike the hidden list, passive entries with no hash match are dropped, including
			// any already stored as a KUERZEL. The same applies to the conflict list below.
			List<string> passivListe = new List<string>();
			foreach (string passivKostgru in SettingsHelper.ExtSetting.PassivKostgru)
			{
				ubBoKostgru passivTreffer = kostgruListe.FirstOrDefault((ubBoKostgru xF) => xF.ID.GetHashCode().ToString() == passivKostgru);
				if (passivTreffer != null)
				{
					passivListe.Add(passivTreffer.KostgruID);
				}
			}
			SettingsHelper.ExtSetting.PassivKostgru = passivListe;
			List<string> konflListe = new List<string>();
			foreach (string konflKostgru in SettingsHelper.ExtSetting.KonflKostgruAuslassen)
			{
				ubBoKostgru konflTreffer = kostgruListe.FirstOrDefault((ubBoKostgru xF) => xF.ID.GetHashCode().ToString() == konflKostgru);
				if (konflTreffer != null)
				{
					konflListe.Add(konflTreffer.KostgruID);
				}
			}
			SettingsHelper.ExtSetting.KonflKostgruAuslassen = konflListe;
			foreach (ubBoMaschinenSort maschinenSort in SettingsHelper.ExtSetting.SortMaschinen)
			{
				// Sort entries with a null Kostgru are left alone. A hash match replaces the
				// stored group with the loaded object.
				ubBoKostgru sortTreffer = maschinenSort.Kostgru == null ? null : kostgruListe.FirstOrDefault((ubBoKostgru xF) => xF.ID.GetHashCode().ToString() == maschinenSort.Kostgru.KostgruID);
				if (sortTreffer != null)
				{
					maschinenSort.Kostgru = sortTreffer;
				}
			}
			if (SettingsHelper.ExtSetting.SortMaschinen.Count > 0)
			{
				// Sorting is applied only when every sort entry has a group. Otherwise the groups
				// keep database order.
				if (SettingsHelper.ExtSetting.SortMaschinen.FirstOrDefault((ubBoMaschinenSort xF) => xF.Kostgru == null) == null)
				{
					foreach (ubBoMaschinenSort sortEintrag in SettingsHelper.ExtSetting.SortMaschinen)
					{
						// Groups listed in SortMaschinen come first, matched by KostgruID. Sort
						// entries whose KUERZEL was not loaded add nothing.
						ubBoKostgru sortiertKostgru = kostgruListe.Find((ubBoKostgru xF) => xF.KostgruID == sortEintrag.Kostgru.KostgruID);
						if (sortiertKostgru != null)
						{
							MajestyDotNetDataHandler._Kostengruppe.Add(sortiertKostgru);
						}
					}
					// Unlisted groups follow in database order. For example, sort entries B, A and
					// loaded groups A, B, C give B, A, C.
					foreach (ubBoKostgru newKostgru in kostgruListe)
					{
						if (SettingsHelper.ExtSetting.SortMaschinen.FirstOrDefault((ubBoMaschinenSort xF) => xF.Kostgru.KostgruID == newKostgru.KostgruID) == null)
						{
							MajestyDotNetDataHandler._Kostengruppe.Add(newKostgru);
						}
					}
				}
				else
				{
					// The returned list is then the same instance as kostgruListe.
					MajestyDotNetDataHandler._Kostengruppe = kostgruListe;
				}
			}
			else
			{
				MajestyDotNetDataHandler._Kostengruppe = kostgruListe;
			}
			sqlCommand.Dispose();
			return MajestyDotNetDataHandler._Kostengruppe;
		}
	}
}
