/*
 * Serializable holder of three strings, ListName, Text and TypeName, reached through
 * LogicalQuery.BasisListe.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class QueryBasisListitem
    {
        public string ListName { get; set; }
        public string Text { get; set; }
        public string TypeName { get; set; }
    }
}
