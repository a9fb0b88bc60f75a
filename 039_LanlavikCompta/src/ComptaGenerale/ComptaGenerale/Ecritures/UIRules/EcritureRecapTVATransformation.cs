using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    public static class EcritureRecapTVATransformation
    {
        /// <summary>
        /// Converti le mouvement Comptable en ensemble de données pour l'UI
        /// </summary>
        /// <param name="mvtUI">Le mouvement de compte</param>
        /// <param name="sensContrepartie">Sens de la contrepartie</param>
        /// <param name="precisionDevise">Nombres de décimales des devises</param>
        /// <param name="fournisseurDonnees">Le fournisseur de données</param>
        /// <param name="ecritureUIRules">Les règles déterminant le sens de l'écriture TVA</param>
        /// <returns>Ensemble de données pour l'UI décrivant l'écriture du compte</returns>
        public static BusinessResult<EcritureRecapTVA> MouvementUIVersEcritureRecapTVA(MouvementUI mvtUI, SensMontant? sensContrepartie,
        short precisionDevise, IFournisseurDonneesSaisieEcriture fournisseurDonnees, SaisieEcrituresUIRulesBase ecritureUIRules)
        {
            // Calcul du montant de la ligne de recap tva
            BusinessResult<EcritureRecapTVA> recapTVA = new BusinessResult<EcritureRecapTVA>();
            // No line is built unless there is a tax id, a counterpart direction, and at least one
            // amount; otherwise the result is returned with no Value.
            if (!GuidHelper.IsNullOrEmpty(mvtUI.TVAId) && sensContrepartie != null
                && (mvtUI.MontantDebit != null || mvtUI.MontantCredit != null))
            {
                decimal? montMTVA = null;
                // The amount is signed toward the counterpart side: with a credit counterpart,
                // credit 100 and debit 30 give 70, debit 30 alone gives -30.
                if (sensContrepartie.Value == SensMontant.Credit)
                {
                    montMTVA = mvtUI.MontantCredit.Subtract(mvtUI.MontantDebit);
                }
                else
                {
                    montMTVA = mvtUI.MontantDebit.Subtract(mvtUI.MontantCredit);
                }
                // Guards against Subtract yielding null; the record is only created when an amount
                // comes out.
                if (montMTVA != null)
                {
                    recapTVA.Value = new EcritureRecapTVA
                    {
                        Id = Guid.NewGuid(),
                        MontantRecapTVA = montMTVA.Value,
                        DossierId = mvtUI.DossierId,
                        TvaId = mvtUI.TVAId.Value,
                        Taux = mvtUI.TauxTVA,
                        FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, precisionDevise)
                    };
                    // A copy is stored so resetting the order number and origin below leaves the
                    // caller's line unchanged.
                    recapTVA.Value.MvtUI = mvtUI.DeepCopy();
                    recapTVA.Value.MvtUI.NoOrdre = 0;
                    recapTVA.Value.MvtUI.ProvenanceMouvement = ProvenanceMouvement.EcritureRecapTVA;

                    // On doit déterminer le sens en fonction du type de TVA
                    BusinessResult<TVA> tva = fournisseurDonnees.DonnerTVA(recapTVA.Value.DossierId, recapTVA.Value.TvaId);
                    // A failed tax lookup is merged into the result, but the line is still built
                    // and given a direction.
                    recapTVA.Merge(tva);
                    // Without a tax type the reverse-charge flag and tax code keep their defaults.
                    if (tva.IsSuccess && tva.Value != null && tva.Value.TypeOperationTVA.IsNotNull())
                    {
                        recapTVA.Value.EstTVAAutoliquidation = tva.Value.TypeOperationTVA.EstTvaAutoLiquidation;
                        recapTVA.Value.CodeTva = tva.Value.Code;
                    }
                    // Must run after the reverse-charge flag is set, as the direction depends on
                    // it.
                    recapTVA.Value.SensMontantTVA = ecritureUIRules.DeterminerSensEcritureRecapTVA(sensContrepartie.Value,
                    montMTVA.Value, recapTVA.Value.EstTVAAutoliquidation);
                }
            }
            return recapTVA;
        }
    }
}
