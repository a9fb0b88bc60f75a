/*
 * Replaces how self-assessed VAT accumulators are handled. Each is linked to the accumulators of
 * the original entry whose VAT names it as its self-assessment VAT. The result merges the HT
 * movements of those accumulators with the current accumulator's associated VAT movements. With no
 * link, the accumulator is treated as a classic one.
 */
using Lanlavik.Data;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    internal class GenerateurCumulateurMvtPourMajMontantHt:GenerateurCumulateurMouvement
    {
        public GenerateurCumulateurMvtPourMajMontantHt(CumulateurEcritureTVA cumulateurTvaEcri):base(cumulateurTvaEcri)
        {
        }

        public override BusinessResult<CumulateurMvtTva> GenererCumulateurAutoLiquidation(CumulateurMvtTva cumulateurCourant)
        {
            var result = new BusinessResult<CumulateurMvtTva>();
            // Matches accumulators of the whole original entry, not only those already processed.
            var cumulateursAssocies = _cumulateurEcriOriginel.Mouvements.Where(cumulateurMvt =>
                GuidHelper.IsEqual(cumulateurMvt.Tva.TVAAutoLiquidationId, cumulateurCourant.TvaId));
            if (!cumulateursAssocies.Any())
            {
                // Converts the current accumulator and runs it again through the base flow, which
                // may return it directly or close the buffer with it.
                cumulateurCourant.CumulateurAutoliquidationMaisEnCumulateurClassique();
                return DonneCumulateurMvtTravail(cumulateurCourant);
            }
            // New accumulator copying VAT, id and rate from the current one, so the current
            // accumulator itself is not modified.
            result.Value = new CumulateurMvtTva();
            result.Value.InitialiserSuiteCreation(cumulateurCourant);
            result.Value.TvaId = cumulateurCourant.TvaId;
            result.Value.Tva = cumulateurCourant.Tva;
            result.Value.TauxTva = cumulateurCourant.TauxTva;
            foreach (var cumulateurAssocie in cumulateursAssocies)
            {
                foreach (Mouvement mvt in cumulateurAssocie.MvtTVAHt)
                {
                    result.Value.AjouterMouvement(mvt);
                }
            }
            foreach (Mouvement mvt in cumulateurCourant.MvtTVAAssocies)
            {
                result.Value.AjouterMouvement(mvt);
            }

            return result;
        }
    }
}
