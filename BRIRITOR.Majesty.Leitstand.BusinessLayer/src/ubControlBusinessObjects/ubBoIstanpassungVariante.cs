/*
 * Serializable wrapper around a single ubEnumIstanpassungsVarianten value, which holds the enum's
 * default until set.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubBoIstanpassungVariante
    {
        private ubEnumIstanpassungsVarianten _Variante;

        public ubEnumIstanpassungsVarianten Variante
        {
            get { return this._Variante; }
            set { this._Variante = value; }
        }
    }
}
