/*
 * Ties a concurrent entry to an operation by its Betaufnr and Arbposnr, looking the operation up
 * afresh in DataStoreManager.ArbeitsgangList on every read.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;


namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects
{
  /// <summary>
  /// Implementierung des Businessobjektes ubAPSConcurrentItem
  /// </summary>
  [Serializable]
  public class ubBoAPSConcurrentItem : ubBoBase
  {
    public int ApsBaPrioBetaufnr { get; set; }
    public int Betaufnr { get; set; }
    public int Arbposnr { get; set; }

    [XmlIgnore]
    public ubBoArbeitsgang ArbeitsgangItem
    {
      get { return DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.BetaufItem.Betaufnr == Betaufnr && xF.Arbposnr == Arbposnr); }
    }

    public bool IsOwnItem
    {
      // True when that lookup finds no match, so every pair absent from the list counts as own.
      get { return ArbeitsgangItem == null; }
    }
  }
}
