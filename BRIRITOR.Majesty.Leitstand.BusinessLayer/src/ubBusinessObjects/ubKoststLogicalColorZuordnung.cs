/*
 * Assigns a logical display color to a cost center ID, so cost centers can be colored by that
 * mapping.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable()]
    public class ubKoststLogicalColorZuordnung : ubBoBase
    {
        #region Member

        /// <summary>
        /// Cost center ID used to look up this color assignment.
        /// </summary>
        private string _KoststID;
        /// <summary>
        /// LogicalColor is a type from the Browse namespace, not a concrete color value.
        /// </summary>
        private LogicalColor _LogColor;
        #endregion Member

        #region Properties

        public string KoststID
        {
            get { return _KoststID; }
            set { _KoststID = value; }
        }

        public LogicalColor LogColor
        {
            get { return _LogColor; }
            set { _LogColor = value; }
        }
        #endregion Properties
    }
}
