/*
 * Handles payments: reading, saving, deleting, posting and generating unpaid entries, mostly by
 * calling ReglementDalSql. Delete, save and unpaid generation each run inside one data access
 * session bound to their result. Within it they read the stored payment, run ReglementRules checks
 * where they apply, and write. They then recheck every schedule line whose allocation may have
 * changed, through ControlerApresModificationReglement. Complete is called only at the end, and
 * only when the result is successful; the early returns skip it.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.CafilContentCompat;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Classe principale pour les reglements
    /// </summary>
    public class ReglementService : ServiceBase, IReglementService
    {
        /// <summary>
        /// Prefix for resource keys. The error text key is built by appending
        /// "ReglementSurAffectationEcheance" to it.
        /// </summary>
        private const string FichierErreurResx = @"CFGIP.General.Reglements.ErreursReglement.";

        /// <summary>
        /// When set, Enregistrer passes this provider to ReglementRules.Controler instead of
        /// wrapping the caller's external provider, so tests can supply the data.
        /// </summary>
        internal IFournisseurDonneesPourReglementsRules DataProviderPourTest;

        /// <summary>
        /// Appelle la méthode VerrouillerReglement de la dll Dal correspondant à la base utilisée
        /// </summary>
        public BusinessResult VerrouillerReglement(Guid reglementId)
        {
#pragma warning disable 0618
            return ReglementDalSql.VerrouillerReglement(reglementId);
#pragma warning restore 0618
        }

        public BusinessResult<List<Reglement>> LireListeReglements(ReglementFiltre filtre)
        {
            return ReglementDalSql.LireReglements(filtre);
        }

        public BusinessResult SupprimerReglement(Guid reglementId)
        {
            var result = new BusinessResult();
            using (new CFGIPDataAccessSession(result))
            {
                #region 1. Verrouillage
                // Locking is the first step in the session, so the read and the control that
                // follow take place after the lock.
                result.Merge(ReglementDalSql.VerrouillerReglement(reglementId));
                if (!result.IsSuccess)
                    return result;
                #endregion 1. Verrouillage

                #region 2. Controle reglement
                var filtreReglement = new ReglementFiltre { ListeId = new List<Guid> { reglementId } };
                var reglementResult = LireListeReglements(filtreReglement);
                result.Merge(reglementResult);

                if (!result.IsSuccess)
                    return result;

                // If the payment is missing, the method returns a successful result without
                // calling Complete, so deleting an already deleted payment is not reported as an
                // error.
                var reglementPourControle = reglementResult.Value?.FirstOrDefault();
                //On sort ici si le reglement n'existe pas (il a deja ete supprimé)
                if (reglementPourControle == null)
                    return result;

                result.Merge(ReglementRules.ControlerSuppression(reglementPourControle));
                if (!result.IsSuccess)
                    return result;
                #endregion 2. Controle reglement

                // Taken from the in-memory payment read before deletion. The Select is deferred
                // and is only enumerated inside ControlerApresModificationReglement, after the
                // delete.
                var listeEcheancesImpactees = reglementPourControle?.AffectationsReglement?.Select(w => w.EcheancePieceId);

                #region 3. Suppression

                result.Merge(ReglementDalSql.SupprimerReglement(reglementId));
                if (!result.IsSuccess)
                    return result;

                #endregion 3. Suppression

                #region 4. Maj après action

                // Rechecks the schedule lines the deleted payment was allocated to; a payment
                // without allocations skips the check.
                result.Merge(ControlerApresModificationReglement(listeEcheancesImpactees));
                if (!result.IsSuccess)
                    return result;

                #endregion 4. Maj après action

                if (result.IsSuccess)
                    //On valide la transaction
                    CurrentDataAccessSession.Complete();
            }

            return result;
        }

        public BusinessResult<Reglement> Enregistrer(Reglement reglement, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes)
        {
            Requires.NotNull(reglement, nameof(reglement));

            var result = new BusinessResult<Reglement>();

            using (new CFGIPDataAccessSession(result))
            {
                #region 1. Verrouillage

                result.Merge(ReglementDalSql.VerrouillerReglement(reglement.Id));
                if (!result.IsSuccess)
                    return result;

                #endregion 1. Verrouillage

                #region 2. Lecture reglement avant enregistrement

                var filtreReglement = new ReglementFiltre { ListeId = new List<Guid> { reglement.Id } };
                // The stored version serves two purposes: it decides between add and modify, and
                // it is the previous state given to the rules.
                var reglementResult = ReglementDalSql.LireReglements(filtreReglement);
                result.Merge(reglementResult);

                if (!result.IsSuccess)
                    return result;

                var reglementPourControle = reglementResult.Value.FirstOrDefault();
                // No stored row for this Id means the payment is new and will be inserted rather
                // than modified.
                bool reglementAjoute = reglementPourControle == null;

                // Starts with the schedule lines of the incoming allocations; on modification the
                // previous ones are added below. The HashSet keeps each line once.
                var listeEcheancesImpactees = reglement.AffectationsReglement != null ? new HashSet<Guid>(reglement.AffectationsReglement.Select(w => w.EcheancePieceId)) : new HashSet<Guid>();

                #endregion 2. Lecture reglement avant enregistrement

                #region 3. Controle

                // The test provider takes priority; otherwise the caller's external provider is
                // wrapped so that the rules also get currency and schedule line reads.
                if (DataProviderPourTest != null)
                    result.Merge(ReglementRules.Controler(reglement, DataProviderPourTest, reglementPourControle));
                else
                    result.Merge(ReglementRules.Controler(reglement, new FournisseurDonneesPourReglementRulesService(fournisseurDonneesExternes), reglementPourControle));

                if (!result.IsSuccess)
                    return result;

                #endregion 3. Controle

                #region 4. Enregistrement

                if (reglementAjoute)
                    result.Merge(ReglementDalSql.AjouterReglement(reglement));
                else
                {
                    // Lines the payment was allocated to before the change are added as well, so
                    // lines whose allocation was removed are rechecked. For example, old {A,B} and
                    // new {B,C} give {A,B,C}.
                    var listeEcheancesAvantModif = reglementPourControle?.AffectationsReglement?.Select(w => w.EcheancePieceId);
                    if (listeEcheancesAvantModif != null)
                    {
                        foreach (var echBeforeUpdate in listeEcheancesAvantModif)
                        {
                            listeEcheancesImpactees.Add(echBeforeUpdate);
                        }
                    }

                    result.Merge(ReglementDalSql.ModifierReglement(reglement));
                }

                if (!result.IsSuccess)
                    return result;

                #endregion 4. Enregistrement

                #region 5. Lecture reglement apres enregistrement

                // Re-reads with the same filter so the caller receives the payment as stored.
                // Value is only assigned when this read succeeds and finds a row.
                var reglementResultApresEnregistrement = ReglementDalSql.LireReglements(filtreReglement);
                result.Merge(reglementResultApresEnregistrement);

                if (result.IsSuccess && reglementResultApresEnregistrement.Value.IsNotNullOrEmpty())
                    result.Value = reglementResultApresEnregistrement.Value.FirstOrDefault();

                #endregion 5. Lecture reglement apres enregistrement

                #region 6. Maj après action

                // Rechecks the union of old and new schedule lines built above.
                result.Merge(ControlerApresModificationReglement(listeEcheancesImpactees));
                if (!result.IsSuccess)
                    return result;

                #endregion 6. Maj après action

                if (result.IsSuccess)
                    //On valide la transaction
                    CurrentDataAccessSession.Complete();
            }

            return result;
        }

        /// <summary>
        /// Static calls straight to the DAL; no session is opened here.
        /// </summary>
        public static BusinessResult Comptabiliser(Guid reglementId, ComptabilisationReglementMouvementCompteTiers mouvementCompteTiers)
        {
#pragma warning disable 0618
            return ReglementDalSql.Comptabiliser(reglementId, mouvementCompteTiers);
#pragma warning restore 0618
        }

        public static BusinessResult ComptabiliserEscompteAffectation(Guid affectationId, Guid mouvementEscompteId)
        {
#pragma warning disable 0618
            return ReglementDalSql.ComptabiliserEscompteAffectation(affectationId, mouvementEscompteId);
#pragma warning restore 0618
        }

        public static BusinessResult GenererImpaye(Guid reglementId, DateTime dateImpaye, ComptabilisationReglementImpayeMouvementCompteTiers mouvementCompteTiers)
        {
            var result = new BusinessResult();

            using (new CFGIPDataAccessSession(result))
            {
                #region 1. Lecture reglement
                var filtreReglement = new ReglementFiltre { ListeId = new List<Guid> { reglementId } };
                var reglementResult = ReglementDalSql.LireReglements(filtreReglement);
                result.Merge(reglementResult);
                if (!result.IsSuccess)
                    return result;

                #endregion 1. Lecture reglement

                #region 2. Generation impaye

                // When no payment matches, nothing is generated, and the session is still
                // completed with a successful result.
                if (!reglementResult.Value.IsNullOrEmpty())
                {
                    // Only the first row is used, since the filter names a single Id.
                    var reglement = reglementResult.Value[0];
                    result.Merge(ReglementDalSql.GenererImpaye(reglement, dateImpaye, mouvementCompteTiers));

                    if (!result.IsSuccess)
                        return result;

                    // Rechecks the schedule lines of the payment's allocations as they were read
                    // before the unpaid entry was generated.
                    if (reglement.AffectationsReglement != null)
                        result.Merge(ControlerApresModificationReglement(reglement.AffectationsReglement.Select(a => a.EcheancePieceId)));
                }

                #endregion 2. Generation impaye

                if (result.IsSuccess)
                    //On valide la transaction
                    CurrentDataAccessSession.Complete();
            }

            return result;
        }

        #region private static Methodes

        /// <summary>
        /// Rechecks schedule lines after their allocations changed, adding one
        /// ReglementSurAffectationEcheance error for each line that ControlerEcheances returns.
        /// Null or empty input returns an empty result without calling the service.
        /// </summary>
        private static BusinessResult ControlerApresModificationReglement(IEnumerable<Guid> listeEcheanceImpactee)
        {
            var result = new BusinessResult();

            if (listeEcheanceImpactee == null || !listeEcheanceImpactee.Any())
                return result;

            var echeanceService = new EcheancePieceService();

            // ToList enumerates the incoming sequence here, so any deferred Select passed by a
            // caller runs at this point.
            var echeancesResult = echeanceService.ControlerEcheances(listeEcheanceImpactee.ToList());
            result.Merge(echeancesResult);
            if (!result.IsSuccess)
                return result;

            if (echeancesResult.Value.Any())
            {
                foreach (var item in echeancesResult.Value)
                {
                    // The message arguments are the allocated amount, the piece number and the due
                    // amount; null amounts are shown as 0 through GetValueOrDefault. For example,
                    // two returned lines add two errors.
                    result.AddError(BusinessErrorKindsCFGIP.ReglementSurAffectationEcheance, ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementSurAffectationEcheance", item.MontantAffecte.GetValueOrDefault(), item.NrPiece, item.MontantEcheance.GetValueOrDefault()));
                }

                return result;
            }

            return result;
        }

        #endregion private static Methodes
    }
}
