/*
 * A resource item with nothing added to ubDbiRessourceItem; its constructor is empty.
 */
using BRIRITOR.DataGrid;
using BRIRITOR.Gantt;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects
{
    public class ubDbiGebirge : ubDbiRessourceItem
    {
        public ubDbiGebirge()
        {
            
        }
    }
}
