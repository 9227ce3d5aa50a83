/*
 * Pairs a ubBoBetauf with a Freigeben flag and a target Kostenstelle, and setting that
 * Kostenstelle moves matching work steps over to it. OriginKostenstelle and BetaufItem must be set
 * before Kostenstelle. If either is still null, the setter only stores the value and touches no
 * ArbgangListe entry.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoBetaufFreigabe : ubBoBase
    {
        #region Public Properties

        public ubBoBetauf BetaufItem { get; set; }

        public bool Freigeben { get; set; }

        public ubBoKostst Kostenstelle
        {
            get { return _Kostenstelle; }
            set
            {
                _Kostenstelle = value;
                if (OriginKostenstelle == null || BetaufItem == null)
                {
                    return;
                }

                // Entries are matched on KoststID, not by reference. Entries where istIstArbgang()
                // is true or Zustand is FertigenBeendet are skipped. Every remaining match gets
                // the new value, and assigning null clears those entries' KoststItem.
                foreach (ubBoArbeitsgang ArbgangItem in BetaufItem.ArbgangListe.FindAll(xF => xF.KoststItem.KoststID==OriginKostenstelle.KoststID && !xF.istIstArbgang() && !(xF.Zustand == ubEnumerations.ubEnumArbgangZustand.FertigenBeendet)))
                {
                    ArbgangItem.KoststItem = _Kostenstelle;
                }
            }
        }

        public ubBoKostst OriginKostenstelle { get; set; }

        #endregion Public Properties

        #region Private Fields

        private ubBoKostst _Kostenstelle;

        #endregion Private Fields
    }
}
