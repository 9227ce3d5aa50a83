/*
 * Holds a Funktion name, an Image name and a Text title for one function entry, and offers Clone
 * to copy it.
 */
using System;

// ReSharper disable once CheckNamespace
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoFunktionen : ubBoBase
    {
        #region Public Properties

        public string Funktion // Funktionsname
        {
            get { return _Funktion; }
            set { _Funktion = value; }
        }

        public string Image // Bildname
        {
            get { return _Image; }
            set { _Image = value; }
        }

        public string Text // Texttitel
        {
            get { return _Text; }
            set { _Text = value; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The result is typed object, so callers cast it back to ubBoFunktionen. MemberwiseClone
        /// copies every field shallowly, including any inherited from ubBoBase, so referenced
        /// objects end up shared between original and copy.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion Public Methods

        #region Private Fields

        private string _Funktion;

        private string _Image;

        private string _Text;

        #endregion Private Fields
    }
}
