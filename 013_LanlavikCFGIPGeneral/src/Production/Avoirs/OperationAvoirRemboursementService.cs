using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Service des opérations de type remboursement d'avoir
    /// <para>Opération rattachée à l'AVOIR entité getion des AVOIRS</para>
    /// </summary>
    public class OperationAvoirRemboursementService : ServiceBase, IOperationAvoirRemboursementService
    {
        /// <summary>
        /// Enregistrement d'un remboursement d'avoir
        /// </summary>
        /// <param name="remboursement">opération de remboursement d'avoir</param>
        /// <param name="mouvementCompteTiers">Mouvement du compte tiers associé</param>
        /// <returns>Le remboursement d'avoir complet avec l'identifiant Guid (généré ou prédéterminé)</returns>
        public BusinessResult<OperationAvoirRemboursement> Enregistrer(OperationAvoirRemboursement remboursement, ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers)
        {
            Requires.NotNull(remboursement, nameof(remboursement));
            Requires.NotNull(mouvementCompteTiers, nameof(mouvementCompteTiers));

            BusinessResult<OperationAvoirRemboursement> result = new BusinessResult<OperationAvoirRemboursement>();            

            //On récupère la session si elle n'existe pas on la crée
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                // Rule errors are merged first so that nothing is read or written when the input
                // is invalid.
                result.Merge(OperationAvoirRemboursementRules.Controler(remboursement, mouvementCompteTiers));

                if (!result.IsSuccess)
                {
                    return result;
                }

                // Si l'avoir existe déjà c'est une modification. L'avoir d'origine est bloqué c'est nécessairement une annulation
                BusinessResult<bool> isOperationAvoirCodeExistant = OperationAvoirRemboursementDal.Exister(remboursement.OperationAvoirId);

                result.Merge(isOperationAvoirCodeExistant);
                if (!result.IsSuccess)
                {
                    return result;
                }

                // An existing id is rejected rather than updated, so a refund is written once and
                // is only changed afterwards through a cancellation.
                if (isOperationAvoirCodeExistant.Value)
                {
                    result.AddError(BusinessErrorKindsCFGIP.RemboursementModificationInterdite, "CFGIP.General.Production.Avoirs.ErreursOperationAvoir.RemboursementModificationInterdite");
                    return result;
                }               

                result.Merge(OperationAvoirRemboursementDal.Ajouter(remboursement, mouvementCompteTiers));

                if (!result.IsSuccess)
                {
                    return result;
                }

                // The balance is checked after the insert so that the new refund is counted; a
                // failure returns before Complete, so the insert is not committed.
                result.Merge(AvoirService.ControleAvoirEquilibre(new List<Guid>() { remboursement.AvoirId }));

                if (!result.IsSuccess)
                {
                    return result;
                }
                
                // The refund is read back after saving so the caller gets the stored version,
                // including the identifier that was generated or supplied.
                BusinessResult<OperationAvoirRemboursement> remboursementCree = LireParId(remboursement.OperationAvoirId);
                result.Merge(remboursementCree);

                if (!result.IsSuccess)
                {
                    return result;
                }
                //On retourne l'objet recharger après sauvegarde 
                result.Value = remboursementCree.Value;

                // Every failure path has already returned by this point, so Complete is reached
                // only when all the steps succeeded. A session that is disposed without Complete
                // does not commit its work.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }
            return result;
        }        

        /// <summary>
        /// Créer l'opération de remboursement d'avoir d'annulation, sauve l'AO d'annulation le MCT cela marque le MCT initial, l'empêchant de repartir des comptes tiers
        /// </summary>
        /// <param name="demandeAnnulation">Demande d'annulation</param>
        /// <param name="mouvementCompteTiersAnnulation">MCT d'annulation</param>
        /// <returns>L'opération de remboursement d'avoir annulé sauvé</returns>
        public BusinessResult<OperationAvoirRemboursement> AnnulerRemboursement(OperationAvoirRemboursementAnnulation demandeAnnulation, ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiersAnnulation)
        {
            Requires.NotNull(demandeAnnulation, nameof(demandeAnnulation));
            Requires.NotNull(mouvementCompteTiersAnnulation, nameof(mouvementCompteTiersAnnulation));

            BusinessResult<OperationAvoirRemboursement> result = new BusinessResult<OperationAvoirRemboursement>();

            //On récupère la session si elle n'existe pas on la crée
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                //On récupère l'reboursement sans les lignes
                BusinessResult<OperationAvoirRemboursement> operationAvoirRemboursement = OperationAvoirRemboursementDal.LireParId(demandeAnnulation.Id);
                result.Merge(operationAvoirRemboursement);

                if (!result.IsSuccess)
                {
                    return result;
                }

                // A missing refund comes back as a successful result with a null value, so it must
                // be turned into an error here.
                if (operationAvoirRemboursement.Value == null)
                {
                    result.AddError(BusinessErrorKindsCFGIP.RemboursementAnnulationImpossibeInexistant, "CFGIP.General.Production.Avoirs.ErreursOperationAvoir.RemboursementAnnulationImpossibeInexistant");
                    return result;
                }

                // A refund that is itself a cancellation cannot be cancelled, so a reversing entry
                // is never reversed again.
                if (operationAvoirRemboursement.Value.EstAnnulation)
                {
                    result.AddError(BusinessErrorKindsCFGIP.RemboursementAnnulationImpossibeDejaAnnule, "CFGIP.General.Production.Avoirs.ErreursOperationAvoir.RemboursementAnnulationImpossibeDejaAnnule");
                    return result;
                }

                //La date d'annulation doit être >= à la date de l'opération initiale
                if (operationAvoirRemboursement.Value.Date.IsGreaterThan(demandeAnnulation.Date))
                {
                    result.AddError(BusinessErrorKindsCFGIP.RemboursementAnnulationImpossibeDateAnterieure, "CFGIP.General.Production.Avoirs.ErreursOperationAvoir.RemboursementAnnulationImpossibeDateAnterieure");
                    return result;
                }

                OperationAvoirRemboursement remboursementAnnulation = OperationAvoirRemboursementRules.GenerererAnnulation(operationAvoirRemboursement.Value, demandeAnnulation.Date);
                // The cancellation goes through Enregistrer, so it gets the same rule check, the
                // same existence check on its own OperationAvoirId and the same balance check, and
                // it joins this method's session instead of committing on its own.
                BusinessResult<OperationAvoirRemboursement> operationAvoirAnnulation = Enregistrer(remboursementAnnulation, mouvementCompteTiersAnnulation);
                result.Merge(operationAvoirAnnulation);

                if (!result.IsSuccess)
                {
                    return result;
                }
                //On retourne l'objet recharger après sauvegarde, retourne l'AO annulé graçe aux lignes
                result.Value = operationAvoirAnnulation.Value;

                // Vérification de l'égalité des solde antérieur et postérieur de l'avoir
                result.Merge(AvoirService.ControleAvoirEquilibre(new List<Guid>() { operationAvoirRemboursement.Value.AvoirId }));
                if (!result.IsSuccess)
                {
                    return result;
                }

                // The original refund is marked as cancelled only after the reversing entry has
                // been saved and the credit note balance has been checked, and this happens inside
                // the same session, so any earlier failure leaves it unmarked.
                result.Merge(OperationAvoirRemboursementDal.MarquerAnnulation(demandeAnnulation.Id));

                if (!result.IsSuccess)
                {
                    return result;
                }

                // This link from the original refund to its cancellation is what
                // ChargerIdAnnulationRemboursementDepuisIdInitial reads back later.
                result.Merge(OperationAvoirRemboursementDal.SauverLiaisonAnnulationAnnule(demandeAnnulation.Id, operationAvoirAnnulation.Value.OperationAvoirId));

                if (!result.IsSuccess)
                {
                    return result;
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Récupérer un remboursement d'avoir par Id
        /// </summary>
        /// <param name="id">id du remboursement d'avoir</param>
        /// <returns>Le remboursement d'avoir récupéré</returns>        
        public BusinessResult<OperationAvoirRemboursement> LireParId(Guid id)
        {
            return OperationAvoirRemboursementDal.LireParId(id);
        }        

        /// <summary>
        /// Lit les remboursements d'avoir en fonction du filtre.
        /// </summary>
        /// <param name="filtre">Le filtre de recherche.</param>
        /// <param name="pagination">Le paginateur pour le retour des opérations.</param>
        /// <returns>Retourne le résultat d'une requête.</returns>
        public BusinessResult<PaginationFiltreReponse<OperationAvoirRemboursement>> LireSuivantFiltre(OperationAvoirRemboursementFiltre filtre, PaginationFiltre pagination = null)
        {
            return OperationAvoirRemboursementDal.LireSuivantFiltre(filtre, pagination);
        }        

        /// <summary>
        /// Verrouiller l'operation avoir d'un remboursement pour la création d'annulation sinon doublon compta.
        /// </summary>
        /// <param name="id">Id de l'AO remboursement à verrouiller</param>
        /// <remarks>cf. OperationAvoirRemboursementRules.VerifierAnnulationPossible</remarks>
        /// <returns>Résultat global de l'opération</returns>
        public BusinessResult Verrouiller(Guid id)
        {
            // The lock is placed before a cancellation is created so that two cancellations of the
            // same refund cannot produce a duplicate accounting entry.
            return OperationAvoirRemboursementDal.Verrouiller(id);
        }        

        /// <summary>
        /// Charge une liste de remboursement initiaux en liste de remboursement d'annulation
        /// </summary>
        /// <param name="listeRemboursementInitialId">ID des remboursements initaux</param>
        /// <returns>un dico de ID de remboursements initiaux et d'annulation</returns>
        public BusinessResult<Dictionary<Guid, Guid>> ChargerIdAnnulationRemboursementDepuisIdInitial(List<Guid> listeRemboursementInitialId)
        {
            // The list is passed through unchanged, so an empty list is handed on as it is.
            Requires.NotNull(listeRemboursementInitialId, nameof(listeRemboursementInitialId));

            return OperationAvoirRemboursementDal.ChargerIdAnnulationRemboursementDepuisIdInitial(listeRemboursementInitialId);
        }
    }
}
