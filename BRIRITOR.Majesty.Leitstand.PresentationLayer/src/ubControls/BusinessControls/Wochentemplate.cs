using System;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.BusinessControls
{
    /// <summary>Vorlage eines Kalendertags: Schicht und Kapazität in Stunden (ohne Schicht bleibt der Tag frei).</summary>
    public class Tagestemplate
    {
        public decimal Kapazitaet { get; set; }

        public BOTerminierungSchicht Schicht { get; set; }
    }

    /// <summary>Vorlage einer Kalenderwoche: je Wochentag eine Tagesvorlage.</summary>
    public class Wochentemplate
    {
        public Tagestemplate Montag { get; set; }
        public Tagestemplate Dienstag { get; set; }
        public Tagestemplate Mittwoch { get; set; }
        public Tagestemplate Donnerstag { get; set; }
        public Tagestemplate Freitag { get; set; }
        public Tagestemplate Samstag { get; set; }
        public Tagestemplate Sonntag { get; set; }

        /// <summary>
        /// Every value other than Monday to Saturday, including an undefined number cast to
        /// DayOfWeek, yields Sonntag. A day property left unset comes back as null, not as an empty
        /// template.
        /// </summary>
        public Tagestemplate Tag(DayOfWeek xTag)
        {
            switch (xTag)
            {
                case DayOfWeek.Monday: return Montag;
                case DayOfWeek.Tuesday: return Dienstag;
                case DayOfWeek.Wednesday: return Mittwoch;
                case DayOfWeek.Thursday: return Donnerstag;
                case DayOfWeek.Friday: return Freitag;
                case DayOfWeek.Saturday: return Samstag;
                default: return Sonntag;
            }
        }
    }
}
