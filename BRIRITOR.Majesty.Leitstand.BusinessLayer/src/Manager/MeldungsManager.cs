/*
 * Keeps the messages in a static list that is created on first access. AddMeldung builds a
 * ubBoMeldung with a fresh Guid and appends it. For the kinds Lieferterminkonflikt and
 * Sachkontokonflikt, it skips a message if one of the same kind already exists for the same
 * Betaufnr.
 */
using System;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class MeldungsManager
    {
        #region Properties

        private static ListubBoMeldungen<ubBoMeldung> _Meldungen;

        public static ListubBoMeldungen<ubBoMeldung> Meldungen
        {
            get
            {
                // Setting the property to null makes the next read create a new, empty list.
                return _Meldungen ?? (_Meldungen = new ListubBoMeldungen<ubBoMeldung>());
            }
            set
            {
                _Meldungen = value;
            }
        }

        #endregion Properties


        #region AddMeldung

        public static void AddMeldung(string xMeldungText, ubBoArbeitsgang xRefArbgang, ubEnumMeldungsArt xMeldungsArt, ubBoFehlendeAG xFehlenderAg = null)
        {
            // Fehlende AGs ohne RefArbgangItem - hier macht die Prüfung keinen Sinn
            if (xRefArbgang == null || xFehlenderAg != null)
            {
                // RefArbgang is set to null even when a work step was passed together with
                // xFehlenderAg.
                var xMeldungItemAgl = new ubBoMeldung()
                {
                    ID = Guid.NewGuid(),
                    Text = xMeldungText,
                    RefArbgang = null,
                    RefFehlenderAG = xFehlenderAg,
                    MeldungsArt = xMeldungsArt
                };

                Meldungen.Add(xMeldungItemAgl);
                return;
            }

            // Existing entries are scanned before the kind is checked. Only Lieferterminkonflikt
            // and Sachkontokonflikt are limited to one message per BetaufItem.Betaufnr, and
            // xRefArbgang.BetaufItem must not be null. Every other kind is always added, even as
            // an exact duplicate.
            if (Meldungen.Exists(xF => xF.MeldungsArt == xMeldungsArt && xF.RefArbgang != null && xF.RefArbgang.BetaufItem.Betaufnr == xRefArbgang.BetaufItem.Betaufnr) &&
                xMeldungsArt.In(ubEnumMeldungsArt.Lieferterminkonflikt, ubEnumMeldungsArt.Sachkontokonflikt))
            {

                return;
            }

            // RefFehlenderAG keeps its default value here.
            var xMeldungItem = new ubBoMeldung()
            {
                ID = Guid.NewGuid(),
                Text = xMeldungText,
                RefArbgang = xRefArbgang,
                MeldungsArt = xMeldungsArt
            };

            Meldungen.Add(xMeldungItem);
        }
        #endregion AddMeldung

    }
}
