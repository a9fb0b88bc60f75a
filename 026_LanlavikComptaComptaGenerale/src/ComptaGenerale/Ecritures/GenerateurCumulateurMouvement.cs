/*
 * Turns VAT accumulators, fed one at a time, into working accumulators. Those with a rate but no
 * associated VAT movements are absorbed into a buffer held between calls. A later accumulator with
 * no rate closes the buffer and gets merged into it. Because _cumulateurTampon persists, results
 * depend on the order of calls. Self-assessed (autoliquidation) accumulators go through a virtual
 * method that subclasses replace.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class GenerateurCumulateurMouvement
    {
        private CumulateurMvtTva _cumulateurTampon;
        protected CumulateurEcritureTVA _cumulateurEcriOriginel;

        public GenerateurCumulateurMouvement(CumulateurEcritureTVA cumulateurTvaEcri)
        {
            _cumulateurEcriOriginel = cumulateurTvaEcri;
        }

        /// <summary>
        /// A successful result with a null Value means the accumulator was absorbed into the buffer
        /// and nothing is ready yet; a null input also returns that. A buffered accumulator without
        /// a rate reports an error naming its VAT code.
        /// </summary>
        public BusinessResult<CumulateurMvtTva> DonneCumulateurMvtTravail(CumulateurMvtTva cumulateurCourant)
        {
            BusinessResult<CumulateurMvtTva> result = new BusinessResult<CumulateurMvtTva>();
            if (cumulateurCourant == null)
            {
                return result;
            }
            if (cumulateurCourant.MvtTVAAssocies.Count==0)
            {
                if (cumulateurCourant.TauxTva != null)
                {
                    if (_cumulateurTampon == null)
                    {
                        // The buffer takes the VAT of the first accumulator absorbed; later ones
                        // only add their HT movements.
                        _cumulateurTampon = new CumulateurMvtTva();
                        _cumulateurTampon.TvaId = cumulateurCourant.TvaId;
                        _cumulateurTampon.Tva = cumulateurCourant.Tva;
                    }

                    foreach (Mouvement mvt in cumulateurCourant.MvtTVAHt)
                    {
                        _cumulateurTampon.AjouterMouvement(mvt);
                    }
                }
                else
                {
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA,
                        "ComptaGenerale.Ecritures.EcrituresErrors.CumulateurSansTauxSansMvtTva",
                        cumulateurCourant.Tva.Code);
                }
            }
            else if (cumulateurCourant.EstCumulateurAutoliquidation)
            {
                result = GenererCumulateurAutoLiquidation(cumulateurCourant);
            }
            else
            {
                // Closes the buffer: adds all the current movements, returns the buffer, and
                // clears it so the next group starts fresh. With a rate or no buffer, the input is
                // returned unchanged.
                if (cumulateurCourant.TauxTva == null && _cumulateurTampon != null)
                {
                    foreach (Mouvement mvt in cumulateurCourant.Mouvements)
                    {
                        _cumulateurTampon.AjouterMouvement(mvt);
                    }

                    result.Value = _cumulateurTampon;
                    _cumulateurTampon = null;
                }
                else
                {
                    result.Value = cumulateurCourant;
                }
            }

            return result;
        }

        public virtual BusinessResult<CumulateurMvtTva> GenererCumulateurAutoLiquidation(CumulateurMvtTva cumulateurCourant)
        {
            return new BusinessResult<CumulateurMvtTva>() { Value= cumulateurCourant };
        }
    }
}
