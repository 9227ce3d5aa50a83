/*
 * Serializable container for one machine hall: its name, background color and the machine items
 * placed in it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle
{
    [Serializable]
    public class ubBoMaschinenhalle
    {
        #region Member

        #region Private

        /// <summary>
        /// Custom color type with separate ARGB integers rather than System.Drawing.Color.
        /// </summary>
        private ubColor _backgroundColor;
        private string _hallenname;
        private List<ubBoMaschinenhallenItem> _maschinenItems;

        #endregion Private

        #endregion Member

        #region Properties

        #region Public

        public ubColor BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        public string Hallenname
        {
            get { return _hallenname; }
            set { _hallenname = value; }
        }

        /// <summary>
        /// The getter creates an empty list when the field is null, even after null was assigned.
        /// Readers therefore always get a list and can add to it directly.
        /// </summary>
        public List<ubBoMaschinenhallenItem> MaschinenItems
        {
            get
            {
                if (_maschinenItems == null)
                    _maschinenItems = new List<ubBoMaschinenhallenItem>();
                return _maschinenItems;
            }
            set { _maschinenItems = value; }
        }

        #endregion Public

        #endregion Properties
    }
}
