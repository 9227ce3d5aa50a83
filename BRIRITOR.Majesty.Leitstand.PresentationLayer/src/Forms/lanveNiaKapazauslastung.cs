/*
 * Shows the capacity load of a chosen cost group or cost center, week by week and day by day, and
 * lists the work steps that fall into a selected week. Selection drives a cascade. A row picked in
 * the machine grid makes LoadKw build one ubKWAuslastung per week between the two week spinners,
 * and a row picked in the week grid makes LoadArbeitsliste list the matching work steps. The Shown
 * handler fills the machine grid and only then attaches the spinner handlers, so later spinner
 * changes rebuild the weeks. The Load handler, which sets the week grid's colour rules, is also
 * called at the end of every LoadKw. All figures are read from the in-memory lists of
 * DataStoreManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaKapazauslastung : lanveNiaMetroForm
    {
        /// <summary>
        /// One row per calendar week for the selected machine. The same list instance is cleared
        /// and refilled by LoadKw and then handed to the week grid as its RefList.
        /// </summary>
        private readonly List<ubKWAuslastung> _KwAuslastungList = new List<ubKWAuslastung>();
        /// <summary>
        /// Machine grid rows, each cost group followed by its cost centers. LoadMaschinen fills
        /// this list and nothing clears it; the Shown handler calls LoadMaschinen once.
        /// </summary>
        private readonly List<ubMaschine> _MaschinenListe = new List<ubMaschine>();
        private ToolStrip toolStrip1;
        private ToolStripButton tsRefresh;
        private lanveNiaBrowseGrid lanveNiaBrowseGridMaschinen;
        private lanveNiaBrowseGrid lanveNiaBrowseGridAuslastungWoche;
        private lanveNiaBrowseGrid lanveNiaBrowseGridArbeitsgaenge;
        private lanveNiaKWSpinner VONKW;
        private Label label1;
        private Label label2;
        private lanveNiaKWSpinner BISKW;
        private ToolStripButton tsSearchArbgang;
        private ToolStripButton tsKapazAuslastungDrucken;

        /// <summary>
        /// The SelectionChanged handlers are attached after InitializeComponent, because the grids
        /// are created there.
        /// </summary>
        public lanveNiaKapazauslastung()
        {
            InitializeComponent();

            // Chains the three grids. A new machine row rebuilds the weeks, a new week row
            // rebuilds the work step list, and a new work step row decides whether the search
            // button is enabled.
            lanveNiaBrowseGridMaschinen.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
            lanveNiaBrowseGridAuslastungWoche.RefDataGridView.SelectionChanged += RefDataGridViewAuslastungSelectionChanged;
            lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.SelectionChanged += RefDataGridViewArbgangSelectionChanged;
        }

        /// <summary>
        /// Returns the Monday at 00:00:00 of the given week when xAnfang is true, otherwise the
        /// following Sunday at 23:59:59. Both xKw and xYear go through int.Parse, so a non-numeric
        /// year or a week with a fractional part throws.
        /// </summary>
        private static DateTime GetDateTime(bool xAnfang, decimal xKw, string xYear)
        {
            int year = int.Parse(xYear);
            int weekOfYear = int.Parse(xKw.ToString(CultureInfo.InvariantCulture));
            // January 4 always lies in week 1 under the first-four-day rule, so the Monday of its
            // week is the start of week 1.
            DateTime newYear = new DateTime(year, 1, 4);
            // DayOfWeek numbers Sunday as 0, so a Sunday steps back 6 days and any other day steps
            // back its number minus 1. Example: if January 4 is a Thursday (4), 3 days are
            // subtracted to reach Monday, January 1.
            newYear = newYear.AddDays(-((int)newYear.DayOfWeek != 0 ? (int)newYear.DayOfWeek - 1 : 6));

            if (xAnfang)
            {
                // Week n starts (n - 1) * 7 days after the Monday of week 1. For week 3 that is 14
                // days later.
                return newYear.AddDays((--weekOfYear) * 7);
            }
            else
            {
                // The week's Sunday is six days after its Monday; the next lines move it to the
                // last second of that day, 23:59:59.
                DateTime neudt = newYear.AddDays((--weekOfYear) * 7 + 6);
                neudt = neudt.AddHours(23);
                neudt = neudt.AddMinutes(59);
                return neudt.AddSeconds(59);
            }
        }

        /// <summary>
        /// Handler for the BIS spinner. It is attached in the Shown handler, so it cannot run
        /// before the machine list exists.
        /// </summary>
        private void BiskwUbValueChanged(object xSource, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs xE)
        {
            LoadKw();
        }

        /// <summary>
        /// Builds 28 colour rules, four for each of the seven DayOfWeek values, and gives them to
        /// the week grid. Runs on Load and again at the end of each LoadKw.
        /// </summary>
        private void LeitstandKapazauslastungLoad(object xSender, EventArgs xE)
        {
            List<LogicalColor> vLogicalColors = new List<LogicalColor>();
            foreach (DayOfWeek d in Enum.GetValues(typeof(DayOfWeek)))
            {
                // Each weekday gets four colour rules on its own cell. The property path is built
                // from the DayOfWeek name, so it must match the Monday..Sunday properties of
                // ubKWAuslastung. Sky blue marks zero capacity, red marks a load over 100, green
                // 80 or less, yellow 100 or less. The grid paints matching rules in list order, so
                // green is added after yellow and shows over it.
                LogicalColor vCompareColor = new LogicalColor
                {
                    ID = Guid.NewGuid(),
                    CompareFrom = $"{d}.NullKapazitaet",
                    LogicalOperator = "=",
                    CompareTo = "true",
                    Backcolor = ubColorConverter.ColorAsUbColor(Color.LightSkyBlue),
                    CompareType = typeof(bool).ToString(),
                    OnlyCell = true
                };
                vLogicalColors.Add(vCompareColor);

                LogicalColor vCompareColor2 = new LogicalColor
                {
                    ID = Guid.NewGuid(),
                    CompareFrom = $"{d}.Kapazitaetsauslastung",
                    LogicalOperator = ">",
                    CompareTo = "100",
                    Backcolor = ubColorConverter.ColorAsUbColor(Color.Red),
                    CompareType = typeof(double).ToString(),
                    OnlyCell = true
                };
                vLogicalColors.Add(vCompareColor2);

                LogicalColor vCompareColor3 = new LogicalColor
                {
                    ID = Guid.NewGuid(),
                    CompareFrom = $"{d}.Kapazitaetsauslastung",
                    LogicalOperator = "<=",
                    CompareTo = "80",
                    Backcolor = ubColorConverter.ColorAsUbColor(Color.LightGreen),
                    CompareType = typeof(double).ToString(),
                    OnlyCell = true
                };

                LogicalColor vCompareColor4 = new LogicalColor
                {
                    ID = Guid.NewGuid(),
                    CompareFrom = $"{d}.Kapazitaetsauslastung",
                    LogicalOperator = "<=",
                    CompareTo = "100",
                    Backcolor = ubColorConverter.ColorAsUbColor(Color.LightYellow),
                    CompareType = typeof(double).ToString(),
                    OnlyCell = true
                };
                vLogicalColors.Add(vCompareColor4);
                vLogicalColors.Add(vCompareColor3);
            }

            // A fresh rule list is built on every call and assigned here.
            lanveNiaBrowseGridAuslastungWoche.Adaptor.LogicalColorList = vLogicalColors;
        }

        /// <summary>
        /// Fills the work step grid for the machine row and week row that hold the current cells.
        /// The method ends without touching the grid if a current cell is missing, a row lookup
        /// fails or a row is not bound to the expected type.
        /// </summary>
        private void LoadArbeitsliste()
        {
            ubMaschine maschinenItem;
            ubKWAuslastung kwAuslastungsItem;

            if (lanveNiaBrowseGridMaschinen.RefDataGridView.CurrentCell == null || lanveNiaBrowseGridAuslastungWoche.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            // Any exception while reading the bound row is treated the same as no selection.
            try
            {
                maschinenItem = lanveNiaBrowseGridMaschinen.RefDataGridView.Rows[lanveNiaBrowseGridMaschinen.RefDataGridView.CurrentCell.RowIndex]
                    .DataBoundItem as ubMaschine;
            }
            catch (Exception)
            {
                maschinenItem = null;
            }
            if (maschinenItem == null)
            {
                return;
            }

            try
            {
                kwAuslastungsItem = lanveNiaBrowseGridAuslastungWoche.RefDataGridView.Rows[lanveNiaBrowseGridAuslastungWoche.RefDataGridView.CurrentCell.RowIndex]
                    .DataBoundItem as ubKWAuslastung;
            }
            catch (Exception)
            {
                kwAuslastungsItem = null;
            }
            if (kwAuslastungsItem == null)
            {
                return;
            }

            lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridArbeitsgaenge.FirstRow();


            // Takes this cost center's work steps whose date span overlaps the week, compared by
            // date only, and sorts them by start. Example: a step running from the Sunday before
            // up to the selected week's Monday is included, because its end date is not before
            // VonDatum. Unlike LoadKw, this keeps finished steps and does not look at resource
            // assignments.
            lanveNiaBrowseGridArbeitsgaenge.RefList = DataStoreManager.ArbeitsgangList.FindAll(xF =>
                xF.KoststItem != null &&
                xF.KoststItem.KoststID == maschinenItem.ID &&
                kwAuslastungsItem.BisDatum.Date >= xF.StartTermin.Date &&
                kwAuslastungsItem.VonDatum.Date <= xF.EndeTermin.Date).OrderBy(xF => xF.StartTermin)
                    .ToList();
        }

        /// <summary>
        /// Rebuilds the week rows for the machine row holding the current cell, over the range set
        /// on VONKW and BISKW. If no machine row can be read, it returns early and the previous
        /// weeks stay on screen.
        /// </summary>
        private void LoadKw()
        {
            ubMaschine maschinenItem;

            if (lanveNiaBrowseGridMaschinen.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            try
            {
                maschinenItem = lanveNiaBrowseGridMaschinen.RefDataGridView.Rows[lanveNiaBrowseGridMaschinen.RefDataGridView.CurrentCell.RowIndex]
                    .DataBoundItem as ubMaschine;
            }
            catch (Exception)
            {
                maschinenItem = null;
            }
            if (maschinenItem == null)
            {
                return;
            }

            // The list is cleared only after the machine check, so an early return keeps the old
            // rows.
            _KwAuslastungList.Clear();

            // Number of weeks after the first one. Example: VON 10 and BIS 14 in the same year
            // give 4, and the loop below runs for i = 0 to 4, five weeks.
            decimal rkw = BISKW.getKW() - VONKW.getKW();
            // A negative difference within one year stays negative, so the loop runs zero times
            // and the grid is bound to an empty list.
            if (rkw < 0)
            {
                if (VONKW.getYear() != BISKW.getYear())
                {
                    // Across a year change, the weeks left in the old year are added to BIS. The
                    // week count comes from the first two characters of the week string for Dec 28
                    // of VON's year. Example: VON 50, BIS 2, 52 weeks gives 2 + (52 - 50) =
                    // 4, so weeks 50, 51, 52, 1, 2.
                    rkw = BISKW.getKW() + (decimal.Parse(DatumUmrechnungsManager.getKWFromDateTime(
                        new DateTime(int.Parse(VONKW.getYear()), 12, 28)).Substring(0, 2)) - VONKW.getKW());
                }
            }

            for (int i = 0; i <= rkw; i++)
            {
                ubKWAuslastung auslastung = new ubKWAuslastung
                {
                    KW = int.Parse(VONKW.getKW().ToString(CultureInfo.InvariantCulture)) + i
                };
                int orginalKW = auslastung.KW;

                // Number of weeks in VON's year, read from December 28, which always lies in the
                // last week of its year under this week rule.
                int anzahld = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                    new DateTime(int.Parse(VONKW.getYear()), 12, 28), CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                // Week numbers beyond that count wrap into the next year. Example: VON 51 in a
                // 52-week year with i = 2 gives 53, which becomes week 1.
                if (auslastung.KW > anzahld)
                {
                    auslastung.KW = auslastung.KW - anzahld;
                }

                string year = VONKW.getYear();
                // A wrapped week is dated in BISKW's year instead of VONKW's.
                if (auslastung.KW < orginalKW)
                {
                    year = BISKW.getYear();
                }

                auslastung.VonDatum = GetDateTime(true, auslastung.KW, year);
                auslastung.BisDatum = GetDateTime(false, auslastung.KW, year);

                // Open work steps for this machine. Only the cost-center path below uses them, and
                // the list is rebuilt for every week.
                List<ubBoArbeitsgang> auftraegeForDateMaschine = new List<ubBoArbeitsgang>();
                // A machine that is not a resource matches work steps through their own cost
                // center, leaving out finished steps.
                if (!maschinenItem.IsRessource)
                {
                    auftraegeForDateMaschine = DataStoreManager.ArbeitsgangList.FindAll(xF =>
                            xF.KoststItem != null &&
                            xF.KoststItem.KoststID == maschinenItem.ID &&
                            xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin)
                        .ToList();
                }
                else
                {
                    // A resource machine gets its work steps through resource assignments whose
                    // resource cost center matches. Entries with no work step or a finished one
                    // are skipped, and the rest are ordered by the step's start.
                    foreach (ubBoRessource resItem in DataStoreManager.RessourcenList.FindAll(xF =>
                                 xF.RessourcenItem.KoststID == maschinenItem.ID &&
                                 xF.ArbeitsgangItem != null &&
                                 xF.ArbeitsgangItem.Zustand != ubEnumArbgangZustand.FertigenBeendet)
                        .OrderBy(xF => xF.ArbeitsgangItem.StartTermin).ToList())
                    {
                        auftraegeForDateMaschine.Add(resItem.ArbeitsgangItem);
                    }
                }

                // Walks the days from VonDatum to BisDatum as produced by DateTimeHelper.EachDay.
                // Each day's figures go into the slot for its weekday.
                foreach (DateTime vWorkingDay in DateTimeHelper.EachDay(auslastung.VonDatum,
                             auslastung.BisDatum))
                {
                    KapazAuslastungsItem kapaz;
                    // Cost group rows are rated for the whole group, found by comparing the group
                    // ID as text. Cost center rows are rated against the work steps gathered
                    // above. FirstOrDefault yields null when no entry matches.
                    if (maschinenItem.Typ == typeof(ubBoKostgru))
                    {
                        kapaz = KapazauslastungsManager.GetKapazauslastungByKostgru(vWorkingDay,
                            DataStoreManager.KostengruppenList.FirstOrDefault(
                                xF => xF.KostgruID.ToString() == maschinenItem.ID));
                    }
                    else
                    {
                        kapaz = KapazauslastungsManager.GetKapazauslastungByKostst(vWorkingDay,
                            auftraegeForDateMaschine,
                            DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == maschinenItem.ID));
                    }

                    // Only the slot whose weekday matches is written, so each of the seven slots
                    // takes at most one day, and slots for days the walk does not produce are left
                    // unset here.
                    if (vWorkingDay.DayOfWeek == DayOfWeek.Monday)
                    {
                        auslastung.Monday.Datum = vWorkingDay;
                        auslastung.Monday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Monday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Monday.NullKapazitaet = kapaz.NullKapazitaet;
                    }

                    if (vWorkingDay.DayOfWeek == DayOfWeek.Tuesday)
                    {
                        auslastung.Tuesday.Datum = vWorkingDay;
                        auslastung.Tuesday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Tuesday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Tuesday.NullKapazitaet = kapaz.NullKapazitaet;
                    }

                    if (vWorkingDay.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        auslastung.Wednesday.Datum = vWorkingDay;
                        auslastung.Wednesday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Wednesday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Wednesday.NullKapazitaet = kapaz.NullKapazitaet;
                    }

                    if (vWorkingDay.DayOfWeek == DayOfWeek.Thursday)
                    {
                        auslastung.Thursday.Datum = vWorkingDay;
                        auslastung.Thursday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Thursday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Thursday.NullKapazitaet = kapaz.NullKapazitaet;
                    }

                    if (vWorkingDay.DayOfWeek == DayOfWeek.Friday)
                    {
                        auslastung.Friday.Datum = vWorkingDay;
                        auslastung.Friday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Friday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Friday.NullKapazitaet = kapaz.NullKapazitaet;
                    }

                    if (vWorkingDay.DayOfWeek == DayOfWeek.Saturday)
                    {
                        auslastung.Saturday.Datum = vWorkingDay;
                        auslastung.Saturday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Saturday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Saturday.NullKapazitaet = kapaz.NullKapazitaet;
                    }

                    if (vWorkingDay.DayOfWeek == DayOfWeek.Sunday)
                    {
                        auslastung.Sunday.Datum = vWorkingDay;
                        auslastung.Sunday.VerfugbareKapazitaet = kapaz.VerfuegbareKapaz;
                        auslastung.Sunday.BenoetigteKapazitaet = kapaz.BenoetigteKapaz;
                        auslastung.Sunday.NullKapazitaet = kapaz.NullKapazitaet;
                    }
                }

                _KwAuslastungList.Add(auslastung);

            }

            lanveNiaBrowseGridAuslastungWoche.RefDataGridView.ClearSelection();
            lanveNiaBrowseGridAuslastungWoche.FirstRow();
            lanveNiaBrowseGridAuslastungWoche.RefList = _KwAuslastungList;
            // Setting RefList reloads the table settings, which clears the colour rules, so they are
            // set again.
            LeitstandKapazauslastungLoad(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the machine list from the cost groups in DataStoreManager order, each followed by
        /// its visible cost centers, and binds it to the machine grid. A group with no cost center,
        /// or listed in HiddenKostgru, is left out together with its centers.
        /// </summary>
        private void LoadMaschinen()
        {
            foreach (ubBoKostgru kostgru in DataStoreManager.KostengruppenList)
            {
                // Kostst vorhanden?
                if (DataStoreManager.KostenstellenList.Count(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID) == 0)
                {
                    continue;
                }

                // Kostgur soll versteckt werden
                if (SettingsHelper.ExtSetting.HiddenKostgru != null &&
                    SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(kostgru.KostgruID) > -1)
                {
                    continue;
                }

                // A group row carries the group ID as text and Typ ubBoKostgru, which LoadKw uses
                // to choose the group-level capacity calculation.
                ubMaschine maschineGru = new ubMaschine
                {
                    ID = kostgru.KostgruID.ToString(),
                    BezeichnungKostengruppe = kostgru.Bezeichnung,
                    IsRessource = kostgru.Ressource,
                    Typ = typeof(ubBoKostgru)
                };
                _MaschinenListe.Add(maschineGru);

                foreach (ubBoKostst kostst in DataStoreManager.KostenstellenList.FindAll(xF =>
                             xF.KostgruItem.KostgruID.ToString() == kostgru.KostgruID.ToString()))
                {
                    // Kostst soll versteckt werden
                    if (SettingsHelper.ExtSetting.HiddenKostst != null &&
                        SettingsHelper.ExtSetting.HiddenKostst.IndexOf(kostst.KoststID) > -1)
                    {
                        continue;
                    }

                    // A cost center whose ID equals its group's ID is skipped, so no second row
                    // with the group row's ID is added.
                    if (kostst.KoststID == kostst.KostgruItem.KostgruID.ToString())
                    {
                        continue;
                    }
                    ubMaschine maschineKost = new ubMaschine
                    {
                        ID = kostst.KoststID,
                        BezeichnungKostenstelle = kostst.Bezeichnung1,
                        Bezeichnung2 = kostst.Bezeichnung2,
                        Bezeichnung3 = kostst.Bezeichnung3,
                        LieferantItem = kostst.LieferantItem,
                        IsRessource = kostst.Ressource,
                        Typ = typeof(ubBoKostst)
                    };
                    _MaschinenListe.Add(maschineKost);
                }
            }
            // The list is bound once, after both levels have been collected.
            lanveNiaBrowseGridMaschinen.RefList = _MaschinenListe;
        }

        /// <summary>
        /// Enables the search button only when the selected work step is not finished. If no row or
        /// no bound ubBoArbeitsgang can be read, the button keeps its current state.
        /// </summary>
        private void RefDataGridViewArbgangSelectionChanged(object xSender, EventArgs xE)
        {
            if (lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            ubBoArbeitsgang aktArbgangItem;
            try
            {
                aktArbgangItem = lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.CurrentCell
                    .RowIndex].DataBoundItem as ubBoArbeitsgang;
            }
            catch (Exception)
            {
                aktArbgangItem = null;
            }
            if (aktArbgangItem == null)
            {
                return;
            }

            tsSearchArbgang.Enabled = false;
            if (aktArbgangItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                return;
            }

            tsSearchArbgang.Enabled = true;
        }

        private void RefDataGridViewAuslastungSelectionChanged(object xSender, EventArgs xE)
        {
            LoadArbeitsliste();
        }

        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            LoadKw();
        }

        private void TsKapazAuslastungDruckenClick(object xSender, EventArgs xE)
        {
            // Opens the print form without blocking, with the main form as its owner.
            new lanveNiaKapazauslastungDruck { Owner = SchedMainManager.HandleForm }.Show();
        }

        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            LoadKw();
        }

        /// <summary>
        /// Looks up the work step of the first selected cell in the scheduling graphic, by order
        /// number and position number.
        /// </summary>
        private void TsSearchArbgangClick(object xSender, EventArgs xE)
        {
            if (lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.SelectedCells.Count <= 0)
            {
                return;
            }

            // When finished steps are hidden from the graphic, a finished step cannot be found
            // there, so the user gets a message instead of a search.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden == true &&
                ((ubBoArbeitsgang)lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.Rows[
                        lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem).Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                MessageBox.Show(TextRessource.ArbeitsgangWurdeInDerGrafikNichtGefundenDaDieserBereitsBeendetIst, TextRessource.Leitstand,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var arbgang = lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.Rows[lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex]
                    .DataBoundItem as ubBoArbeitsgang;
            SearchTimeBarItem.SearchForArbgang(arbgang?.BetaufItem.Betaufnr.ToString(),
                ((ubBoArbeitsgang)lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.Rows[
                        lanveNiaBrowseGridArbeitsgaenge.RefDataGridView.SelectedCells[0].RowIndex]
                    .DataBoundItem).Arbposnr, true);
        }

        private void VonkwUbValueChanged(object xSource, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs xE)
        {
            LoadKw();
        }

        /// <summary>
        /// Sets up the week range and the machine list once the form is visible.
        /// </summary>
        private void lanveNiaKapazauslastung_Shown(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // The BIS week defaults to the week one month ahead. Its year comes from the same
            // shifted date, so a default that crosses into the new year gets the right year.
            int currentKW = DatumUmrechnungsManager.GetGermanCalendarWeek((dt.AddMonths(1))).Week;
            BISKW.setKW(currentKW, DateTime.Now.AddMonths(1).Year.ToString());
            LoadMaschinen();
            // The spinner handlers are attached only after BISKW is set and the machines are
            // loaded, so setting the initial week cannot start LoadKw through them.
            VONKW.ubValueChanged += VonkwUbValueChanged;
            BISKW.ubValueChanged += BiskwUbValueChanged;
        }
    }
}
