/*
 * Calendar-week picker: a NumericUpDown holds the week number and a read-only textbox holds the
 * year. Both start at the current week and year. Week numbers come from GetWeekNumber, which uses
 * the current culture's calendar with Monday-start, first-four-day weeks. When the value steps
 * past the year's last week or down to 0, ValueChanged moves the year forward or back, then raises
 * ubValueChanged. GetDateTime turns the pair into the first or last moment of that week, and setKW
 * writes a pair, carrying one year's overflow into the next year.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using System.Globalization;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaKWSpinner : UserControl
    {
        public lanveNiaKWSpinner()
        {
            InitializeComponent();
            // Marking wheel events as handled keeps the mouse wheel from changing the week.
            numericUpDownKW.MouseWheel += numericUpDownKW_MouseWheel;      // Mouserad mit Ereignismanager Belegen  
            numericUpDownKW.Value = GetWeekNumber(DateTime.Now);           // Aktuelle Kalenderwoche Setzen 
            txtYear.Text = DateTime.Now.Year.ToString();                   // Aktuelles Jahr Setzen 
        }

        /// <summary>
        /// Raised from numericUpDownKW_ValueChanged with the NumericUpDown as source, not this
        /// control.
        /// </summary>
        public delegate void ubValueChangedEventHandler(object source, ubValueChangedEventHandlerArgs e);
        public event ubValueChangedEventHandler ubValueChanged;

        /// <summary>
        /// Throws FormatException if the year text is not an integer. xAnfang true returns the
        /// week's Monday at 00:00:00. False returns its Sunday at 23:59:59.
        /// </summary>
        public DateTime GetDateTime(bool xAnfang)
        {
            int xYear = int.Parse(txtYear.Text);
            int xKW = int.Parse(numericUpDownKW.Value.ToString(CultureInfo.InvariantCulture));

            // January 4 always falls in week 1. Stepping back to its Monday gives the start of
            // week 1. DayOfWeek counts Sunday as 0, so Sunday steps back 6 days. Example: 4 Jan
            // 2024 is a Thursday (4), so 3 days back gives Monday, 1 Jan 2024.
            DateTime xFirstDateOfJAN = new DateTime(xYear, 1, 4);
            xFirstDateOfJAN = xFirstDateOfJAN.AddDays(
                -((int)xFirstDateOfJAN.DayOfWeek != 0 ? (int)xFirstDateOfJAN.DayOfWeek - 1 : 6)
                );

            if (xAnfang)
            {
                // Pre-decrement makes week 1 add 0 days. Week 3 of 2024 starts 1 Jan + 14 days,
                // which is 15 Jan.
                return xFirstDateOfJAN.AddDays((--xKW * 7));
            }
            else
            {
                // Example: week 3 of 2024 ends 1 Jan + 20 days, which is 21 Jan, and the next
                // lines move it to 23:59:59.
                DateTime xDTEnde = xFirstDateOfJAN.AddDays((--xKW * 7) + 6);
                xDTEnde = xDTEnde.AddHours(23);
                xDTEnde = xDTEnde.AddMinutes(59);
                return xDTEnde.AddSeconds(59);
            }
        }

        /// <summary>
        /// Kalenderwoche
        /// </summary>      
        public decimal getKW()
        {
            return numericUpDownKW.Value;
        }

        /// <summary>
        /// Aktuelle Kalenderwoche
        /// </summary>      
        public int GetWeekNumber(DateTime xPassed)
        {
            CultureInfo xCI = CultureInfo.CurrentCulture;

            return xCI.Calendar.GetWeekOfYear(xPassed, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Kalenderwoche
        /// </summary>      
        public CalendarWeek GetCalenderCalendarWeek()
        {
            // Either parse failing yields a default CalendarWeek instead of throwing.
            if (!int.TryParse(numericUpDownKW.Value.ToString(CultureInfo.InvariantCulture), out int xCalenderWeek))
            {
                return new CalendarWeek();
            }
            return int.TryParse(txtYear.Text, out int xCalenderYear) ? new CalendarWeek(xCalenderWeek, xCalenderYear) : new CalendarWeek();
        }

        /// <summary>
        /// Jahr
        /// </summary>      
        public string getYear()
        {
            return txtYear.Text;
        }

        /// <summary>
        /// Kalenderwoche setzen
        /// </summary>      
        public void setKW(decimal xKW, string xYear)
        {
            // December 28 always lies in a year's last week, so its week number is the year's week
            // count. Example: setKW(54, "2020") finds 53 and stores week 1 of 2021. Only one
            // year's worth is subtracted.
            int xMaxKW = GetWeekNumber(new DateTime(int.Parse(xYear), 12, 28));

            if (xKW > xMaxKW)
            {
                xKW -= xMaxKW;
                xYear = (int.Parse(xYear) + 1).ToString();
            }

            txtYear.Text = xYear;
            numericUpDownKW.Value = xKW;
        }

        private void numericUpDownKW_MouseWheel(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// The probe parses the same strings used below with the current culture and steps a year
        /// back. Any exception, such as a non-numeric year, ends the handler before any wrap or
        /// event.
        /// </summary>
        private void numericUpDownKW_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime xDateTimeTest = DateTime.Parse("29.12." + txtYear.Text);
                xDateTimeTest = DateTime.Parse("01.01." + txtYear.Text);
                xDateTimeTest = xDateTimeTest.AddYears(-1);
                xDateTimeTest.Year.ToString();
            }
            catch (Exception)
            {
                return;
            }

            // Example: for 2021, 29 Dec gives week 52, so value 53 becomes week 1 of 2022. The
            // year is written before Value so the re-entered handler sees the new year.
            if (numericUpDownKW.Value >= GetWeekNumber(DateTime.Parse("29.12." + txtYear.Text)) + 1)
            {
                txtYear.Text = DateTime.Parse("01.01." + txtYear.Text).AddYears(1).Year.ToString();
                numericUpDownKW.Value = 1;
            }
            // With the NumericUpDown's default minimum of 0, stepping down from week 1 lands here.
            // Example: 0 in 2021 becomes the week of 29 Dec 2020, which is 53.
            if (numericUpDownKW.Value <= 0)
            {
                txtYear.Text = DateTime.Parse("01.01." + txtYear.Text).AddYears(-1).Year.ToString();
                numericUpDownKW.Value = GetWeekNumber(DateTime.Parse("29.12." + txtYear.Text));
            }

            // Assigning Value above re-enters this handler, which raises the event for the new
            // value before this call continues.
            if (ubValueChanged != null)
            {
                ubValueChangedEventHandlerArgs xE = new ubValueChangedEventHandlerArgs("Value changed");
                ubValueChanged(sender, xE);
            }
        }

        private void lanveNiaKWSpinner_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Define EventHandlerArgument Class
        /// </summary>
        public class ubValueChangedEventHandlerArgs : EventArgs
        {
            /// <summary>
            /// Fixed text from the raiser, read back through GetInfo.
            /// </summary>
            private readonly string EventInfo;

            /// <summary> 
            /// Constructor: Set Message bubbling EventArgs.
            /// </summary>
            public ubValueChangedEventHandlerArgs(string Text)
            {
                EventInfo = Text;
            }

            /// <summary> 
            /// Public get-Method for reading the Message from Main.
            /// </summary>
            public string GetInfo()
            {
                return EventInfo;
            }
        }
    }
}
