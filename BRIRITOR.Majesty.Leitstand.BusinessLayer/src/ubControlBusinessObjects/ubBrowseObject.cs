/*
 * Value-type pair of a LogicalColor list and an untyped business-object list; copying the struct
 * copies only the two references, so copies share both lists.
 */
using System.Collections;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public struct ubBrowseObject
    {
        public List<LogicalColor> LogicalColorList { get; set; }

        /// <summary>
        /// BoListe z.B. List<ubBoArtikel>
        /// </summary>
        public IList RefListe { get; set; }
    }
}
