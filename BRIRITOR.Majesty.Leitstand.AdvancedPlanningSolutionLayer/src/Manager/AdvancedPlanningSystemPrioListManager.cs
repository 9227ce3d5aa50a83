/*
 * Holds the APS priority list as a settable property, which stays null until assigned.
 */
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
  public class AdvancedPlanningSystemPrioListManager
  {
    public List<ubBoApsBaPrioItem> ApsPrioListe { get; set; }
  }
}
