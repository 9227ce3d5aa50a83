/*
 * A serializable resource display item that holds its ubBoKostst business object in ItemKostst.
 */
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects
{
    [ System.Serializable ]
    public class ubDbiKostst : ubDbiRessourceItem
    {
        public ubBoKostst ItemKostst { get; set; }
    }
}
