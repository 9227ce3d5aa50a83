/*
 * Holds an undo/redo entry that can group further entries of the same type, plus an optional
 * ubBoArbeitsgang reference.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System.Collections.Generic;

    #endregion

    public class ubBoUndoRedoItem : ubBoBase
    {
        #region Properties

        /// <summary>
        /// Created empty on first read; grouped entries can hold their own groups, so the structure
        /// can nest.
        /// </summary>
        public List<ubBoUndoRedoItem> GruppenItems
        {
            get
            {
                if (_GruppenItems == null)
                {
                    _GruppenItems = new List<ubBoUndoRedoItem>();
                }

                return _GruppenItems;
            }

            set { _GruppenItems = value; }
        }

        public ubBoArbeitsgang HistArbgangItem { get; set; }

        #endregion

        #region Local Fields

        private List<ubBoUndoRedoItem> _GruppenItems;

        #endregion
    }
}
