/*
 * Describes one Arbeitsgang entry by AGBez, ArbgangNr, article, Betaufnr, Posnr and the
 * SollStart/SollEnde dates, and collects ubGrund entries for it in Gruende. Betaufnr and ArbgangNr
 * are strings here. ubGrund pairs a ubEnumFehlendeAGGruende value with a Bezeichnung text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoFehlendeAG : ubBoBase
    {
        #region Public Properties

        public string AGBez
        {
            get { return _AGBez; }
            set { _AGBez = value; }
        }

        public string ArbgangNr
        {
            get { return _ArbgangNr; }
            set { _ArbgangNr = value; }
        }

        public ubBoArtikel Artikel
        {
            get { return _Artikel; }
            set { _Artikel = value; }
        }

        public string Betaufnr
        {
            get { return _Betaufnr; }
            set { _Betaufnr = value; }
        }

        public List<ubGrund> Gruende
        {
            get
            {
                // The list is created on first read, so callers can Add to Gruende without a null
                // check. Assigning null makes the next read start a new, empty list.
                if (_Gruende == null)
                {
                    _Gruende = new List<ubGrund>();
                }

                return _Gruende;
            }
            set { _Gruende = value; }
        }

        public int Posnr
        {
            get { return _Posnr; }
            set { _Posnr = value; }
        }

        public DateTime SollEnde
        {
            get { return _SollEnde; }
            set { _SollEnde = value; }
        }

        public DateTime SollStart
        {
            get { return _SollStart; }
            set { _SollStart = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private string _AGBez;

        private string _ArbgangNr;

        private ubBoArtikel _Artikel;

        private string _Betaufnr;

        private List<ubGrund> _Gruende;

        private int _Posnr;

        private DateTime _SollEnde;

        private DateTime _SollStart;

        #endregion Private Fields
    }

    public class ubGrund
    {
        #region Public Properties

        public string Bezeichnung { get; set; }

        public ubEnumerations.ubEnumFehlendeAGGruende Grund { get; set; }

        #endregion Public Properties
    }
}
