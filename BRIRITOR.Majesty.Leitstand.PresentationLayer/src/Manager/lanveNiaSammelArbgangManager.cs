using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Sammelt die Arbeitsgänge, die zusammen aus dem Pool auf eine Maschine gezogen wurden, für den
    /// Sammeldialog lanveNiaSammelArbgang; jeder trägt seinen Terminierungsmanager mit dem Stand vor dem Schieben.
    /// </summary>
    public class lanveNiaSammelArbgangManager
    {
        public List<ubBoSammelArbgang> SammelArbgangListe { get; set; } = new List<ubBoSammelArbgang>();

        /// <summary>Im Sammeldialog gewählt: nach dem Schieben läuft der permanente APS-Lauf.</summary>
        public bool EinzelApsLaufAktiv { get; set; }
    }

    /// <summary>Ein Arbeitsgang des Sammeldialogs.</summary>
    public class ubBoSammelArbgang
    {
        [Description("Auswahl")]
        public bool Auswahl { get; set; }

        [Description("Arbeitsgang")]
        public ubBoArbeitsgang RefArbeitsgang { get; set; }

        [Browsable(false)]
        public ArbgangTerminierungsManagerLeitstand Manager { get; set; }

        /// <summary>Abstand zum vorherigen Arbeitsgang derselben Maschine vor dem Schieben.</summary>
        [Description("Abstand zum Vorgänger")]
        public TimeSpan AbstandZumVorgaenger { get; set; }
    }
}
