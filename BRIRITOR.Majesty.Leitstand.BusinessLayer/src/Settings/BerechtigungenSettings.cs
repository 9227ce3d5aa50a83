using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    /// <summary>
    /// Benutzerrechte: jede Liste nennt die Profile, denen das Recht entzogen ist. Gilt für alle
    /// Stationen (lanveNiaBerechtigungenSettings*.xml bzw. tab_sys_LeitstandUserrightsSetting).
    /// </summary>
    [Serializable]
    public class BerechtigungenSettings : ICloneable
    {
        public List<string> NurLesezugriffListe { get; set; } = new List<string>();
        public List<string> AllgemeineEinstellungenVerhindern { get; set; } = new List<string>();
        public List<string> AllgemeineEinstellungenDistribuierenVerhindern { get; set; } = new List<string>();
        public List<string> GridEinstellungenVerhindern { get; set; } = new List<string>();
        public List<string> ProfilWechselVerhindern { get; set; } = new List<string>();
        public List<string> WorkflowUebergabeVerhindern { get; set; } = new List<string>();
        public List<string> ISTAnpassungVerhindern { get; set; } = new List<string>();
        public List<string> MaschinenListenPlanungVerhindern { get; set; } = new List<string>();
        public List<string> MaschinenListenFixieren { get; set; } = new List<string>();

        /// <summary>
        /// Kopiert auch die Listen, damit Änderungen im Einstellungsdialog erst beim Übernehmen wirken.
        /// </summary>
        public object Clone()
        {
            var lKopie = (BerechtigungenSettings)MemberwiseClone();
            foreach (var lProperty in typeof(BerechtigungenSettings).GetProperties())
                lProperty.SetValue(lKopie, new List<string>((List<string>)lProperty.GetValue(this) ?? new List<string>()));
            return lKopie;
        }
    }
}
