/*
 * Builds a per-week, per-day capacity utilisation table for the machines ticked in the tree view,
 * then hands it either to an Excel matrix export or to a report window. GetKapaz does the shared
 * work. It turns checked tree nodes into MaschinenList entries and gathers each entry's unfinished
 * work steps from DataStoreManager. It then walks the week range chosen in the two week spinners,
 * wrapping across a year end, and fills one ubKWAuslastung per week with seven daily values from
 * KapazauslastungsManager. The Excel button and the print button each call GetKapaz afresh, so the
 * data reflects the selection and the store at click time. The three menu toggles write their
 * state straight into SettingsHelper.ExtSetting, and the constructor reads it back from there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Excelautomationen;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Druckmaske Kapazitätsauslastung
    /// </summary>
    public partial class lanveNiaKapazauslastungDruck : lanveNiaMetroForm
    {
        /// <summary>
        /// One selected tree entry, either a cost group or a cost centre, told apart by Type; ID
        /// holds the key as text, with a group's numeric ID converted through ToString.
        /// </summary>
        public class MaschinenList
        {
            public string ID { get; set; }

            /// <summary>
            /// Set only for cost-centre entries, from ubBoKostst.Ressource; when true, work steps
            /// are taken from resource assignments instead of the steps booked on the cost centre.
            /// </summary>
            public bool IsRessource { get; set; }

            public Type Type { get; set; }
        }
        
        /// <summary>
        /// Restores the three day-type toggles from the extended settings. Assigning Checked after
        /// InitializeComponent raises CheckedChanged whenever the value differs from the default.
        /// The handlers then write the same value back, so the settings end up unchanged.
        /// </summary>
        public lanveNiaKapazauslastungDruck()
        {
            InitializeComponent();
            this.inklWochentagToolStripMenuItem.Checked = SettingsHelper.ExtSetting.ExcelmatrixInklMontagBisFreitag;
            this.inklSamstagToolStripMenuItem.Checked = SettingsHelper.ExtSetting.ExcelmatrixInklSamstag;
            this.inkSonntagToolStripMenuItem.Checked = SettingsHelper.ExtSetting.ExcelmatrixInklSonntag;
            lanveNiaMaschinenTreeView.PreventAutomaticCheckSubNodes = true;
        }
        
        /// <summary>
        /// Yields every calendar day from xFrom to xThru inclusive, each at midnight, ignoring the
        /// time parts. For example, Monday 00:00 to Sunday 23:59:59 gives seven days, and an end
        /// before the start gives none.
        /// </summary>
        private static IEnumerable<DateTime> EachDay(DateTime xFrom, DateTime xThru)
        {
            DateTime day = xFrom.Date;
            while(day.Date <= xThru.Date)
            {
                yield return day;
                day = day.AddDays(1);
            }
        }

        /// <summary>
        /// Shows a topmost progress window, builds the data with GetKapaz, passes it to the Excel
        /// matrix automation and then disposes the window. GetKapaz runs before
        /// StartExcelAutomation is entered, so the window is also visible during data collection.
        /// </summary>
        private void AuslastungsmatrixButtonClick(object xSender, EventArgs xE)
        {
            lanveNiaKonfliktauswertungExcelFortschritt lFortschritt = new lanveNiaKonfliktauswertungExcelFortschritt("Auslastungsmatrix wird erstellt...bitte warten") { TopMost = true };
            lFortschritt.Show();

            KapazitaetsauslastungsmatrixExcelAutomation lKapazitaetsauslastungsmatrixExcelAutomation = new KapazitaetsauslastungsmatrixExcelAutomation();

            lKapazitaetsauslastungsmatrixExcelAutomation.StartExcelAutomation(GetKapaz());
            lFortschritt.Dispose();
        }
        
        /// <summary>
        /// Returns the Monday 00:00 (xAnfang true) or the Sunday 23:59:59 (false) of week xKW in
        /// year xYear, counting from the week that contains 4 January. Both inputs go through
        /// Int32.Parse, so a non-numeric year, or a week whose invariant text has a decimal part,
        /// throws FormatException.
        /// </summary>
        private DateTime GetDateTime(bool xAnfang, decimal xKW, string xYear)
        {
            int lYear = Int32.Parse(xYear);
            int lweek = Int32.Parse(xKW.ToString(CultureInfo.InvariantCulture));

            // Despite its name, this variable holds 4 January; the week containing it is week 1,
            // and the next line steps back to that week's Monday. DayOfWeek numbers Sunday as 0,
            // which is why Sunday needs the separate six-day case. If 4 January is a Sunday, week
            // 1 starts on 29 December of the previous year.
            DateTime jan1 = new DateTime(lYear, 1, 4);
            DateTime startOfWeek1 = jan1.AddDays(-(jan1.DayOfWeek != DayOfWeek.Sunday ? (int)jan1.DayOfWeek - 1 : 6));

            if (!xAnfang)
            {
                // Week 10 starts 63 days after week 1's Monday; 6 more days reach that week's
                // Sunday, which the next lines move to 23:59:59.
                DateTime vdt = startOfWeek1.AddDays((lweek - 1) * 7 + 6);
                vdt = vdt.AddHours(23);
                vdt = vdt.AddMinutes(59);
                return vdt.AddSeconds(59);
            }
            
            return startOfWeek1.AddDays((lweek - 1) * 7);
        }

        /// <summary>
        /// Reads the checked tree nodes and computes one ubKWAuslastungsListItem for each, holding
        /// one ubKWAuslastung per week in the spinner range. Only two tree levels are read:
        /// top-level nodes tagged ubBoKostgru and their direct children tagged ubBoKostst. A child
        /// is still considered when its parent is unchecked, and nodes with other tags are skipped.
        /// </summary>
        private List<ubKWAuslastungsListItem> GetKapaz()
        {
            DateTime lVonDatum = lanveNiaKWSpinner1.GetDateTime(xAnfang: true);
            DateTime lBisDatum = lanveNiaKWSpinner2.GetDateTime(xAnfang: false);
            List<MaschinenList> lMaschinenList = new List<MaschinenList>();
            List<ubKWAuslastungsListItem> lKWAuslastungsList = new List<ubKWAuslastungsListItem>();
            foreach (TreeNode lTreeNode in lanveNiaMaschinenTreeView.refTreeview.Nodes)
            {
                if (lTreeNode.Checked && lTreeNode.Tag is ubBoKostgru)
                {
                    lMaschinenList.Add(new MaschinenList { ID = (lTreeNode.Tag as ubBoKostgru).KostgruID.ToString(), Type = typeof(ubBoKostgru) });
                }
                foreach (TreeNode lKostNode in lTreeNode.Nodes)
                {
                    if (lKostNode.Checked && lKostNode.Tag is ubBoKostst)
                    {
                        lMaschinenList.Add(new MaschinenList { ID = (lKostNode.Tag as ubBoKostst).KoststID, Type = typeof(ubBoKostst), IsRessource = (lKostNode.Tag as ubBoKostst).Ressource });
                    }
                }
            }

            
            foreach (MaschinenList lMaschine in lMaschinenList)
            {
                ubKWAuslastungsListItem lItem = new ubKWAuslastungsListItem();
                // The lookups use FirstOrDefault, so an ID that is no longer in the store leaves
                // Kostst or Kostgru null on the item.
                if (lMaschine.Type == typeof(ubBoKostst))
                {
                    lItem.Kostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == lMaschine.ID);
                }
                if (lMaschine.Type == typeof(ubBoKostgru))
                {
                    lItem.Kostgru = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID.ToString() == lMaschine.ID);
                }

                List<ubBoArbeitsgang> lArbeitsgangList = new List<ubBoArbeitsgang>();
                // Only open work steps are kept: anything in state FertigenBeendet is excluded,
                // and the list is sorted by StartTermin. A plain cost centre takes the steps
                // booked on it directly. A resource cost centre takes the work steps of the
                // resource assignments whose RessourcenItem carries its ID.
                if (!lMaschine.IsRessource)
                {
                    if (lMaschine.Type == typeof(ubBoKostst))
                    {
                        lArbeitsgangList = DataStoreManager.ArbeitsgangList.FindAll(xF =>
                            xF.KoststItem != null && xF.KoststItem.KoststID == lMaschine.ID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList();
                    }
                }
                else
                {
                    foreach (var lRessource in DataStoreManager.RessourcenList.FindAll(xF => xF.RessourcenItem.KoststID == lMaschine.ID
                            && xF.ArbeitsgangItem != null &&
                            xF.ArbeitsgangItem.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.ArbeitsgangItem.StartTermin).ToList())
                    {
                        lArbeitsgangList.Add(lRessource.ArbeitsgangItem);
                    }
                }

                // For a cost group, appends the open steps of each of its cost centres. Cost
                // centres listed in HiddenKostst are skipped, as is any cost centre whose ID text
                // equals the group's ID. Sorting is done per cost centre, not across the whole
                // group.
                if (lMaschine.Type == typeof(ubBoKostgru))
                {
                    foreach (ubBoKostst lKostst in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID.ToString() == lMaschine.ID.ToString()))
                    {
                        if (SettingsHelper.ExtSetting.HiddenKostst == null || SettingsHelper.ExtSetting.HiddenKostst.IndexOf(lKostst.KoststID) <= -1)
                        {
                            if (lKostst.KoststID != lKostst.KostgruItem.KostgruID.ToString())
                            {
                                lArbeitsgangList.AddRange(DataStoreManager.ArbeitsgangList.FindAll(xF =>
                                 xF.KoststItem != null && xF.KoststItem.KoststID == lKostst.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList());
                            }
                        }
                    }
                }
                
                // Counts the weeks after the first one, so the loop below runs lKW + 1 times. If
                // both spinners are in the same year and the end week is before the start week,
                // lKW is negative and the item gets no weeks. Example across a year end: start
                // week 50, end week 3 and a 53-week start year give 3 + (53 - 50) = 6, which is
                // seven weeks.
                var lKW = lanveNiaKWSpinner2.getKW() - lanveNiaKWSpinner1.getKW();
                if (lKW < 0 && lanveNiaKWSpinner1.getYear() != lanveNiaKWSpinner2.getYear())
                {
                    // The leading two characters of the week string for 28 December of the start
                    // year are parsed as that year's last week number.
                    lKW = lanveNiaKWSpinner2.getKW() + (decimal.Parse(DatumUmrechnungsManager.getKWFromDateTime(new DateTime(int.Parse(lanveNiaKWSpinner1.getYear()), 12, 28)).Substring(0, 2)) - lanveNiaKWSpinner1.getKW());
                }
                for (int lx = 0; lx <= lKW; lx++)
                {
                    ubKWAuslastung lKWAuslastung = new ubKWAuslastung()
                    {
                        KW = int.Parse(lanveNiaKWSpinner1.getKW().ToString()) + lx
                    };

                    // The week number of 28 December in the start year, used as that year's count
                    // of weeks; it does not depend on lx. Higher numbers belong to the end year:
                    // in the example, weeks 54, 55 and 56 become weeks 1, 2 and 3 of the second
                    // spinner's year.
                    int activeKW = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(new DateTime(int.Parse(lanveNiaKWSpinner1.getYear()), 12, 28), CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                    if (lKWAuslastung.KW > activeKW)
                    {
                        lKWAuslastung.KW -= activeKW;
                        lKWAuslastung.VonDatum = GetDateTime(true, lKWAuslastung.KW, lanveNiaKWSpinner2.getYear());
                        lKWAuslastung.BisDatum = GetDateTime(false, lKWAuslastung.KW, lanveNiaKWSpinner2.getYear());
                    }
                    else
                    {
                        lKWAuslastung.VonDatum = GetDateTime(true, lKWAuslastung.KW, lanveNiaKWSpinner1.getYear());
                        lKWAuslastung.BisDatum = GetDateTime(false, lKWAuslastung.KW, lanveNiaKWSpinner1.getYear());
                    }

                    // Covers seven days, Monday to Sunday, because GetDateTime returns a Monday
                    // start and a Sunday end. Each day's KapazAuslastungsItem comes from
                    // KapazauslastungsManager. Cost centres pass the collected work-step list and
                    // the cost centre; cost groups pass only the group.
                    foreach (var lDate in EachDay(lKWAuslastung.VonDatum, lKWAuslastung.BisDatum))
                    {
                        var lKapaz = new KapazAuslastungsItem();
                        if (lMaschine.Type == typeof(ubBoKostst))
                        {
                            lKapaz = KapazauslastungsManager.GetKapazauslastungByKostst(lDate, lArbeitsgangList, DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == lMaschine.ID));
                        }
                        if (lMaschine.Type == typeof(ubBoKostgru))
                        {
                            lKapaz = KapazauslastungsManager.GetKapazauslastungByKostgru(lDate, DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID.ToString() == lMaschine.ID));
                        }
                        
                        // Each date matches exactly one of the seven checks below. Every weekday
                        // slot is therefore written once per week, with its date, available
                        // capacity, required capacity and the NullKapazitaet flag.
                        if (lDate.DayOfWeek == DayOfWeek.Monday)
                        {
                            lKWAuslastung.Monday.Datum = lDate;
                            lKWAuslastung.Monday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Monday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Monday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }

                        if (lDate.DayOfWeek == DayOfWeek.Tuesday)
                        {
                            lKWAuslastung.Tuesday.Datum = lDate;
                            lKWAuslastung.Tuesday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Tuesday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Tuesday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }

                        if (lDate.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            lKWAuslastung.Wednesday.Datum = lDate;
                            lKWAuslastung.Wednesday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Wednesday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Wednesday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }

                        if (lDate.DayOfWeek == DayOfWeek.Thursday)
                        {
                            lKWAuslastung.Thursday.Datum = lDate;
                            lKWAuslastung.Thursday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Thursday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Thursday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }

                        if (lDate.DayOfWeek == DayOfWeek.Friday)
                        {
                            lKWAuslastung.Friday.Datum = lDate;
                            lKWAuslastung.Friday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Friday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Friday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }

                        if (lDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            lKWAuslastung.Saturday.Datum = lDate;
                            lKWAuslastung.Saturday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Saturday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Saturday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }

                        if (lDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            lKWAuslastung.Sunday.Datum = lDate;
                            lKWAuslastung.Sunday.VerfugbareKapazitaet = lKapaz.VerfuegbareKapaz;
                            lKWAuslastung.Sunday.BenoetigteKapazitaet = lKapaz.BenoetigteKapaz;
                            lKWAuslastung.Sunday.NullKapazitaet = lKapaz.NullKapazitaet;
                        }
                    }
                    lItem.KWauslastungsListe.Add(lKWAuslastung);
                }
                lKWAuslastungsList.Add(lItem);
            }
            return lKWAuslastungsList;
        }

        /// <summary>
        /// Each toggle writes its new state straight into SettingsHelper.ExtSetting, where the
        /// constructor reads it the next time the form is created; these values are not passed to
        /// the Excel automation here.
        /// </summary>
        private void inklSamstagToolStripMenuItem_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ExcelmatrixInklSamstag = inklSamstagToolStripMenuItem.Checked;
        }

        private void inklWochentagToolStripMenuItem_CheckedChanged(object xSender, EventArgs xEe)
        {
            SettingsHelper.ExtSetting.ExcelmatrixInklMontagBisFreitag = inklWochentagToolStripMenuItem.Checked;            
        }

        private void inkSonntagToolStripMenuItem_CheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ExcelmatrixInklSonntag = inkSonntagToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Opens the report lanveNiaKapazauslastungDetail with Show, owned by
        /// SchedMainManager.HandleForm, using a freshly computed GetKapaz list as its data. Each
        /// click builds a new list and a new report window.
        /// </summary>
        private void TsPrintClick(object xSender, EventArgs xE)
        {
            new lanveNiaReport(xSchnelldruck: false)
            {
                Owner = SchedMainManager.HandleForm,
                RefBusinessList = GetKapaz(),
                ReportName = "lanveNiaKapazauslastungDetail"
            }.Show();
        }

        /// <summary>
        /// Result row for one selected entry: GetKapaz sets Kostst or Kostgru according to the
        /// entry's type and appends one ubKWAuslastung per week, in order.
        /// </summary>
        public class ubKWAuslastungsListItem
        {
            public ubBoKostgru Kostgru { get; set; }

            public ubBoKostst Kostst { get; set; }

            private List<ubKWAuslastung> _KWauslastungsListe;

            /// <summary>
            /// Created on first read, so callers can Add without a null check; assigning null makes
            /// the next read start a fresh empty list.
            /// </summary>
            public List<ubKWAuslastung> KWauslastungsListe
            {
                get
                {
                    if (_KWauslastungsListe == null)
                    {
                        _KWauslastungsListe = new List<ubKWAuslastung>();
                    }
                    return _KWauslastungsListe;
                }
                set { _KWauslastungsListe = value; }
            }
        }
    }
}
