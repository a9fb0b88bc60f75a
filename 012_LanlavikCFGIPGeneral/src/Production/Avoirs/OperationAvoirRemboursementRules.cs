/*
 * Builds and checks the refund operations of a credit note. GenerererAnnulation makes a reversing
 * copy of an existing refund. Controler gathers the field errors found before saving into one
 * BusinessResult. Both are static and keep no state, so they can be called in any order.
 */
using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Classe de règles métier sur les opérations d'avoir et remboursement
    /// </summary>
    public static class OperationAvoirRemboursementRules
    {
        /// <summary>
        /// Chemin du fichier de ressources contenant les messages d'erreur
        /// </summary>
        public static readonly string FichierErreurResx = "CFGIP.General.Production.Avoirs.ErreursOperationAvoir.";

        /// <summary>
        /// Permet de renseigner les informations de générations de l'annulation de l'opération en cours
        /// </summary>
        /// <param name="remboursementAAnnuler"></param>
        /// <param name="dateAnnulation"></param>
        public static OperationAvoirRemboursement GenerererAnnulation(OperationAvoirRemboursement remboursementAAnnuler, DateTime dateAnnulation)
        {
            Requires.NotNull(remboursementAAnnuler, nameof(remboursementAAnnuler));

            // The reversal starts as an empty instance and is filled by a deep copy. Editing it
            // below leaves the refund being cancelled untouched.
            OperationAvoirRemboursement remboursement = new OperationAvoirRemboursement();
            CloneableManager.DeepCopy(remboursementAAnnuler, remboursement);

            // A new Guid gives the reversal its own identity, separate from the operation it
            // cancels.
            remboursement.OperationAvoirId = Guid.NewGuid();
            remboursement.Date = dateAnnulation;
            // The copied amount is negated so that the two operations add up to zero, e.g. 150
            // becomes -150 and -40 becomes 40.
            remboursement.Montant = -remboursement.Montant;
            remboursement.EstAnnulation = true;
            return remboursement;
        }

        /// <summary>
        /// Contrôle les entités avant enregistrement
        /// </summary>
        /// <param name="remboursement"></param>
        /// <param name="mouvementCompteTiers"></param>
        /// <returns></returns>
        public static BusinessResult Controler(OperationAvoirRemboursement remboursement, ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers)
        {
            // The result is created before the guards and no check returns early. A single call
            // can report up to three errors at once.
            BusinessResult brResultat = new BusinessResult();

            Requires.NotNull(remboursement, nameof(remboursement));
            Requires.NotNull(mouvementCompteTiers, nameof(mouvementCompteTiers));

            #region OperationAvoirRemboursement
            // Each message key is the resource prefix plus a key name, e.g. the prefix followed by
            // EntrepriseObligatoire.
            if (GuidHelper.IsNullOrEmpty(remboursement.EntrepriseTiersId))
                brResultat.AddError(BusinessErrorKindsCFGIP.RemboursementEntrepriseObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "EntrepriseObligatoire"));
            // Both a null and an empty currency id fail this check.
            if (string.IsNullOrEmpty(remboursement.DeviseId))
                brResultat.AddError(BusinessErrorKindsCFGIP.RemboursementDeviseObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "DeviseObligatoire"));
            #endregion
            #region ComptabilisationMouvementCompteTiersOperationAvoirRemboursement
            // The accounting movement link is checked on the second argument, not on the refund
            // itself.
            if (GuidHelper.IsNullOrEmpty(mouvementCompteTiers.MouvementCompteTiersODId))
                brResultat.AddError(BusinessErrorKindsCFGIP.RemboursementMouvementCompteTiersObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "RemboursementMouvementCompteTiersObligatoire"));
            #endregion
            return brResultat;
        }
    }
}
