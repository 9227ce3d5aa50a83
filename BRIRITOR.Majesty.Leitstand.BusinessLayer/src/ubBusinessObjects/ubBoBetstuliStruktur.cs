/*
 * Wraps a ubBoBetstuli in ItemStueckliste together with an integer Stufe, both in plain backing
 * fields. ItemStueckliste reads null and Stufe reads 0 until assigned.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBetstuliStruktur : ubBoBase
    {
        #region Public Properties

        public ubBoBetstuli ItemStueckliste
        {
            get { return _ItemStueckliste; }
            set { _ItemStueckliste = value; }
        }

        public int Stufe
        {
            get { return _Stufe; }
            set { _Stufe = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private ubBoBetstuli _ItemStueckliste;

        private int _Stufe;

        #endregion Private Fields
    }
}
