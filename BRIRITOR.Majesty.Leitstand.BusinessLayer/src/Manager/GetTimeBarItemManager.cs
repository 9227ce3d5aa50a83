/*
 * Looks up the operation in the shared ArbeitsgangList whose dbiRefArbgang equals the given ID,
 * returning null when none matches.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
   public static class GetTimeBarItemManager
   {
      public static ubBoArbeitsgang GetTimeBarItem(Guid xID)
      {
         return DataStoreManager.ArbeitsgangList.Find(xF => xF.dbiRefArbgang == xID);
      }
   }
}
