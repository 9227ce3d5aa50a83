/*
 * Serializable setting that says whether a Kommissionen bar is shown and which background color it
 * uses.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubBalkenInBalkenSetting
    {
        private ubColor _KommissionenBalkenBackcolor;

        public bool KommissionenBalkenAnzeigen { get; set; }

        public ubColor KommissionenBalkenBackcolor
        {
            get
            {
                // With no color set, or after null is assigned, the first read stores and returns
                // opaque grey (alpha 255, red, green and blue 122).
                if (this._KommissionenBalkenBackcolor == null)
                    this._KommissionenBalkenBackcolor = new ubColor() { Alpha = 255, Blue = 122, Green = 122, Red = 122 };
                return this._KommissionenBalkenBackcolor;
            }
            set
            {
                this._KommissionenBalkenBackcolor = value;
            }
        }
    }
}
