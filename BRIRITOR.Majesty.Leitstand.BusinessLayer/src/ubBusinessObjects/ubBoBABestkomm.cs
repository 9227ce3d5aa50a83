/*
 * Serializable pairing of one ubBoBestpo with one ubBoBetauf, both plain settable references
 * without checks.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBABestkomm : ubBoBase
    {
        #region Properties

        public ubBoBestpo BestpoItem { get; set; }

        public ubBoBetauf BetaufItem { get; set; }

        #endregion Properties
    }
}
