/*
 * A serializable resource display item that holds its ubBoKostgru business object in ItemKostgru.
 */
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects
{
    [ System.Serializable ]
    public class ubDbiKostgru : ubDbiRessourceItem
    {
        public ubBoKostgru ItemKostgru { get; set; }
    }
}
