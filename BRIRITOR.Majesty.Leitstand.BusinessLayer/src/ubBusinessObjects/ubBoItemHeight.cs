/*
 * Stores a height under a string ID, where a positive ItemHeight overrides the separately set base
 * height.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoItemHeight
    {
        #region Public Properties

        public int Height
        {
            get
            {
                // Example: ItemHeight 30 with base 20 reads 30, while an ItemHeight of 0 or less
                // falls back to 20. Setting Height writes only the base value, so it stays hidden
                // while ItemHeight is positive.
                if (ItemHeight > 0)
                {
                    return ItemHeight;
                }

                return _Height;
            }
            set { _Height = value; }
        }

        public int ItemHeight
        {
            get { return _ItemHeight; }
            set { _ItemHeight = value; }
        }

        public String ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private int _Height;

        private int _ItemHeight;

        private String _ID;

        #endregion Private Fields
    }
}
