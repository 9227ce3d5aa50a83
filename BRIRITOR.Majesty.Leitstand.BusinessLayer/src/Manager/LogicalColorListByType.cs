/*
 * Builds the colour rules used to highlight ubBoArbeitsgang rows. Four rules compare the step's
 * own Zustand with a state name and take their colours from ZustandsUndAktionsFarbenManager. Two
 * more rules compare VorAfoItem.Zustand and take their colours from KapFarbList entries 17 and 16;
 * each of these is added only if its entry exists. Prioritaet values run from 0 to 5 in the order
 * the rules are added. Every call creates new rules with fresh Guids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class LogicalColorListByType
    {
        public static List<LogicalColor> GetLogicalColorListByType(Type xT)
        {
            var ReturnColorList = new List<LogicalColor>();

            // Any other type gets an empty list, not null.
            if (xT != typeof(ubBoArbeitsgang))
            {
                return ReturnColorList;
            }

            // Each rule compares the property named in CompareFrom with "=" against the text in
            // CompareTo, as a string ("System.String"). CompareTo is the enum member name with its
            // first letter in lowercase.
            var xLCItemProdUnterochen = new LogicalColor
            {
                ID = Guid.NewGuid(),
                CompareFrom = nameof(ubBoArbeitsgang.Zustand),
                LogicalOperator = "=",
                CompareTo = "produzierenUnterbrochen",
                Backcolor = ubColorConverter.ColorAsUbColor(ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.ProduzierenUnterbrochen, false).Farbe),
                CompareType = typeof(string).ToString(),
                Prioritaet = 0
            };

            ReturnColorList.Add(xLCItemProdUnterochen);

            var xLCItemRuesten = new LogicalColor
            {
                ID = Guid.NewGuid(),
                CompareFrom = nameof(ubBoArbeitsgang.Zustand),
                LogicalOperator = "=",
                CompareTo = "ruesten",
                Backcolor = ubColorConverter.ColorAsUbColor(ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Ruesten, false).Farbe),
                CompareType = typeof(string).ToString(),
                Prioritaet = 1
            };

            ReturnColorList.Add(xLCItemRuesten);

            var xLCProduz = new LogicalColor
            {
                ID = Guid.NewGuid(),
                CompareFrom = nameof(ubBoArbeitsgang.Zustand),
                LogicalOperator = "=",
                CompareTo = "produzieren",
                Backcolor = ubColorConverter.ColorAsUbColor(ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Produzieren, false).Farbe),
                CompareType = typeof(string).ToString(),
                Prioritaet = 2
            };

            ReturnColorList.Add(xLCProduz);

            var xLCFertigenBeendet = new LogicalColor
            {
                ID = Guid.NewGuid(),
                CompareFrom = nameof(ubBoArbeitsgang.Zustand),
                LogicalOperator = "=",
                CompareTo = "fertigenBeendet",
                Backcolor = ubColorConverter.ColorAsUbColor(ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.FertigenBeendet, false).Farbe),
                CompareType = typeof(string).ToString(),
                Prioritaet = 3
            };

            ReturnColorList.Add(xLCFertigenBeendet);

            // Entry 17 colours steps whose predecessor is in "produzieren". If the entry is
            // missing, Prioritaet 4 is simply absent and the later rule keeps 5.
            var xKapFarbItemStuV = DataStoreManager.KapFarbList.FirstOrDefault(x => x.KapfarbNummer == 17);

            if (xKapFarbItemStuV != null)
            {
                var xLCItemInBearbeitung = new LogicalColor
                {
                    ID = Guid.NewGuid(),
                    CompareFrom = nameof(ubBoArbeitsgang.VorAfoItem) + "." + nameof(ubBoArbeitsgang.VorAfoItem.Zustand),
                    LogicalOperator = "=",
                    CompareTo = "produzieren",
                    Backcolor = ubColorConverter.ColorAsUbColor(xKapFarbItemStuV.Farbe),
                    CompareType = typeof(string).ToString(),
                    Prioritaet = 4
                };

                ReturnColorList.Add(xLCItemInBearbeitung);
            }

            var xKapFarbItemStuE = DataStoreManager.KapFarbList.FirstOrDefault(x => x.KapfarbNummer == 16);

            // Without entry 16, the list ends with four or five rules.
            if (xKapFarbItemStuE == null)
            {
                return ReturnColorList;
            }

            var xLCItemFertig = new LogicalColor
            {
                ID = Guid.NewGuid(),
                CompareFrom = nameof(ubBoArbeitsgang.VorAfoItem) + "." + nameof(ubBoArbeitsgang.VorAfoItem.Zustand),
                LogicalOperator = "=",
                CompareTo = "fertigenBeendet",
                Backcolor = ubColorConverter.ColorAsUbColor(xKapFarbItemStuE.Farbe),
                CompareType = typeof(string).ToString(),
                Prioritaet = 5
            };

            ReturnColorList.Add(xLCItemFertig);
            return ReturnColorList;
        }
    }
}
