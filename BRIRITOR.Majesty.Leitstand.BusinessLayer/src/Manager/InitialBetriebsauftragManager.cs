/*
 * Keeps a snapshot of each order's start and end dates in the shared InitialBetriebsauftragDict,
 * keyed by order number, and replaces any existing entry.
 */
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
   public static class InitialBetriebsauftragManager
   {
      public static ubBoInitialBetriebsauftrag CreateInitialBetriebsauftrag(ubBoBetauf xBetriebsauftrag)
      {
         return new ubBoInitialBetriebsauftrag
         {
            Startdatum = xBetriebsauftrag.StartDat,
            Endedatum = xBetriebsauftrag.EndeDat,
         };
      }

      public static void UpdateInitialBetriebsauftragItem(ubBoBetauf xBetriebsauftrag)
      {
         // The remove comes first because TryAdd fails when the key already exists, so without it
         // the older snapshot would stay in place.
         DataStoreManager.InitialBetriebsauftragDict.TryRemove(xBetriebsauftrag.Betaufnr, out _);
         DataStoreManager.InitialBetriebsauftragDict.TryAdd(xBetriebsauftrag.Betaufnr, CreateInitialBetriebsauftrag(xBetriebsauftrag));
      }
   }
}
