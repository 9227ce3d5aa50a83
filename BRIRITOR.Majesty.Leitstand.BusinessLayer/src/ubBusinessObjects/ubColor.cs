/*
 * Serializable color stored as four separate integer channels.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable()]
    public class ubColor
    {
        #region Member

        /// <summary>
        /// Plain ints with no clamping, so values outside 0 to 255 are stored unchanged.
        /// </summary>
        private int _alpha;
        private int _blue;
        private int _green;
        private int _red;

        #endregion Member
        #region Properties

        public int Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public int Blue
        {
            get { return _blue; }
            set { _blue = value; }
        }

        public int Green
        {
            get { return _green; }
            set { _green = value; }
        }

        public int Red
        {
            get { return _red; }
            set { _red = value; }
        }
        #endregion Properties
    }
}
