using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
    public partial class AdvancedPlanningSystemCore
    {
        /// <summary>
        /// Gegenstück zu SucheFreieLueckeRueckwaerts: legt den Arbeitsgang hinter jeden geplanten oder Ist-Arbeitsgang,
        /// den er auf seiner Kostenstelle überschneidet, und terminiert ihn vorwärts neu, bis er in der ersten passenden
        /// Lücke ab seinem Start liegt. Mit xBisStarttermin muss die Lücke vor diesem Termin beginnen. False, wenn sie das
        /// nicht tut oder der Kalender einen Start wiederholt.
        /// </summary>
        internal bool SucheFreieLueckeVorwaerts(ubBoArbeitsgang xArbeitsgang, ubBoApsBaPrioItem xApsSortItem, DateTime xFixerEndetermin, bool xUseFruehesterBeginn, DateTime xBisStarttermin = new DateTime())
        {
            // Gruppenplanung, Hilfskostenstelle, Passiv, Extern oder parallele Abarbeitung: keine Lückensuche
            ubBoKostst kostst = xArbeitsgang.KoststItem;
            if (!kostst.FreieLueckenSuchen || kostst.KoststID == kostst.KostgruItem.KostgruID.ToString())
                return true;

            List<DateTime> starttermine = new List<DateTime>();
            List<ubBoArbeitsgang> arbgangList = RefArbgangListe.FindAll(xF => xF.KoststItem.KoststID == kostst.KoststID &&
                                            xF.ID != xArbeitsgang.ID &&
                                            (DictTerminierteArbeitsgaenge.ContainsKey(xF.ID) || xF.istIstArbgang()));

            while (true)
            {
                if (xBisStarttermin != new DateTime() && xArbeitsgang.StartTermin >= xBisStarttermin)
                    return false;

                // Der am frühesten endende überschneidende Arbeitsgang
                ubBoArbeitsgang arbgang = arbgangList.Where(xF => !(xArbeitsgang.StartTermin >= xF.EndeTermin) && !(xArbeitsgang.EndeTermin <= xF.StartTermin)).OrderBy(xF => xF.EndeTermin).FirstOrDefault();
                if (arbgang == null)
                    return true;

                xArbeitsgang.StartTermin = arbgang.EndeTermin;
                if (SettingsHelper.ExtSetting.ApsSettings.Mindestabstand > 0)
                    xArbeitsgang.StartTermin = arbgang.EndeTermin.AddMinutes(Convert.ToDouble(SettingsHelper.ExtSetting.ApsSettings.Mindestabstand));

                TerminierungsManagerLeitstand ta_mang = new TerminierungsManagerLeitstand(xArbeitsgang);
                ta_mang.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                ta_mang.AnschlussVariante.Anschluss = false;
                ta_mang.StartTerminierung(true);

                if (starttermine.Contains(xArbeitsgang.StartTermin))
                {
                    OnApsKalenderProblem?.Invoke(xArbeitsgang, EventArgs.Empty);
                    return false;
                }

                starttermine.Add(xArbeitsgang.StartTermin);
            }
        }
    }
}
