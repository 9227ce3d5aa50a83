/*
 * Settings object with one flag for showing all cost centers, copyable through Clone.
 */
using System;
using System.Xml.Serialization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoPermanenterApsLaufKonfliktmanagerSettings : ubBoBase, ICloneable
    {
        public bool ZeigeAlleKostenstellen { get; set; }

        #region Clone (Create a copy of our Object)
        /// <summary>
        /// MemberwiseClone gives a shallow copy; with only a bool of its own, the copy is
        /// independent for that value.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
