using System.Collections.Generic;
using System.Dynamic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public static class ExpandoObjectExtensions
    {
        /// <summary>
        /// Legt ein Zusatzfeld (ubBoBase.CustomFields) an; ein schon vorhandener Name wirft wie IDictionary.Add.
        /// </summary>
        public static void Add(this ExpandoObject xFelder, string xName, object xWert) => ((IDictionary<string, object>)xFelder).Add(xName, xWert);
    }
}
