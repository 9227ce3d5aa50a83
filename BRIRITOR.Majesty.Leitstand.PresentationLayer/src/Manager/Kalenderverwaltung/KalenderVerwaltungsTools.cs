using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.BusinessControls;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Kalenderverwaltung
{
    /// <summary>Werkzeuge der Kalenderverwaltung.</summary>
    public class KalenderVerwaltungsTools
    {
        private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");

        /// <summary>
        /// Erzeugt in den Kalendern für jeden Tag der Jahre xVonJahr bis xBisJahr, der noch keine Kalenderposition
        /// hat, die Schicht der Wochenvorlage; Tage mit Positionen und Tage ohne Schicht in der Vorlage bleiben, wie
        /// sie sind. Geschrieben wird beim Speichern der Kalenderverwaltung; zurück kommt die Zahl der neuen
        /// Positionen.
        /// </summary>
        public int GenerateKalender(int xVonJahr, int xBisJahr, List<BOTerminierungKalender> xKalender, Wochentemplate xWochentemplate)
        {
            var xAnzahl = 0;
            if (xWochentemplate == null || xBisJahr < xVonJahr) return xAnzahl;
            foreach (var xKalenderItem in xKalender.Where(xF => xF != null))
            {
                if (xKalenderItem.KalenderPos == null) xKalenderItem.KalenderPos = new List<BOTerminierungKalenderPositionen>();
                var xBelegt = new HashSet<DateTime>(xKalenderItem.KalenderPos.Select(xF => xF.Beginn.Date));
                for (var xTag = new DateTime(xVonJahr, 1, 1); xTag.Year <= xBisJahr; xTag = xTag.AddDays(1))
                {
                    var xVorlage = xWochentemplate.Tag(xTag.DayOfWeek);
                    if (xVorlage?.Schicht == null) continue;
                    if (xBelegt.Contains(xTag)) continue;
                    var xPos = new BOTerminierungKalenderPositionen { ID = Guid.NewGuid(), IsNew = true, AnzahlRessourcen = 1 };
                    xKalenderItem.KalenderPos.Add(xPos);
                    var xBeginn = xTag + xVorlage.Schicht.Beginn.TimeOfDay;
                    var xEnde = xTag + xVorlage.Schicht.Ende.TimeOfDay;
                    if (xEnde <= xBeginn) xEnde = xEnde.AddDays(1);
                    xPos.KalenderID = xKalenderItem.ID;
                    xPos.KalenderName = xKalenderItem.KalenderName;
                    xPos.Beginn = xBeginn;
                    xPos.Ende = xEnde;
                    xPos.Tag = Deutsch.DateTimeFormat.GetDayName(xTag.DayOfWeek);
                    xPos.KW = DatumUmrechnungsManager.getKWFromDateTime(xTag);
                    xPos.Kapazitaet = (double)xVorlage.Kapazitaet;
                    xPos.Schicht = xVorlage.Schicht;
                    xAnzahl++;
                }
                xKalenderItem.KalenderPos.Sort((xA, xB) => xA.Beginn.CompareTo(xB.Beginn));
            }
            return xAnzahl;
        }
    }
}
