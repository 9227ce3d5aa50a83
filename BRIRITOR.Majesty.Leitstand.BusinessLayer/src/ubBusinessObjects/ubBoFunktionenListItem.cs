/*
 * Serializable wrapper around one List of ubBoFunktionen. The list is not created here, so
 * FunktionenListe stays null until a caller assigns one.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoFunktionenListItem
    {
        #region Public Properties

        public List<ubBoFunktionen> FunktionenListe
        {
            get { return _FunktionenListe; }
            set { _FunktionenListe = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private List<ubBoFunktionen> _FunktionenListe;

        #endregion Private Fields
    }
}
