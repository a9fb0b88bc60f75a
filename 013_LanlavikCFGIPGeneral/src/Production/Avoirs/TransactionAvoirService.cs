/*
 * Saves and cancels credit-note transactions inside a CFGIPDataAccessSession, merging every step's
 * outcome into one BusinessResult and returning at the first failure. Enregistrer reads the stored
 * version, refuses to change a cancellation transaction, runs TransactionAvoirRules.Controler,
 * writes through TransactionAvoirDalSql and then checks the balance of each credit note it
 * touches. AnnulerTransaction locks and re-reads the transaction, then fetches its due dates from
 * the external provider. If any due date is accounted, it saves a counter-transaction through
 * Enregistrer; otherwise it deletes the transaction. Each session is completed only when the
 * result is still successful at its end.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public class TransactionAvoirService : ServiceBase, ITransactionAvoirService
    {
        /// <summary>
        /// Value holds the saved transaction only on success; an error from reading, the rules,
        /// writing or the balance check returns before Value is set and before the session is
        /// completed.
        /// </summary>
        public BusinessResult<TransactionAvoir> Enregistrer(TransactionAvoir transactionAvoir,
            IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
        {
            BusinessResult<TransactionAvoir> result = new BusinessResult<TransactionAvoir>();
            Requires.NotNull(transactionAvoir, "transactionAvoir");

            using (var ds = new CFGIPDataAccessSession(result))
            {
                // The stored version may be null for a new transaction; it is both checked below
                // and passed to Controler as the previous state.
                BusinessResult<TransactionAvoir> transactionAvoirResult = TransactionAvoirDalSql.LireParId(transactionAvoir.Id);
                result.Merge(transactionAvoirResult);
                if (!result.IsSuccess) return result;

                // A null stored value skips this check, so a new transaction goes straight to the
                // rules.
                if (transactionAvoirResult.Value!= null && TransactionAvoirRules.EstTransactionAnnulation(transactionAvoirResult.Value))
                {
                    result.AddError(BusinessErrorKindsCFGIP.TransactionAvoirModificationImpossible,
                                    ApplicationResources.Instance.GetString(TransactionAvoirRules.FichierErreurResx + "ModificationTransactionAnnuleeImpossible"));
                    return result;
                }

                // Wraps the external provider so the rules reach their data through one interface.
                IFournisseurDonneesPourTransactionAvoirRules fournisseurDonneesRules = new FournisseurDonneesPourTransactionAvoirRulesService(fournisseurDonneesExternes);

                result.Merge(TransactionAvoirRules.Controler(transactionAvoir, fournisseurDonneesRules, transactionAvoirResult.Value));
                if (!result.IsSuccess) return result;

                BusinessResult enregistrerResult = TransactionAvoirDalSql.Enregistrer(transactionAvoir);
                result.Merge(enregistrerResult);
                if (!result.IsSuccess) return result;

                if (transactionAvoir.AffectationsAvoir != null && transactionAvoir.AffectationsAvoir.Count > 0)
                {
                    List<Guid> listeAvoirId = new List<Guid>();
                    // The Where runs lazily while the list grows, so each AvoirId is kept once:
                    // affectations on credit notes A, B, A give the list A, B.
                    foreach (Guid avoirId in transactionAvoir.AffectationsAvoir.Select(x => x.AvoirId).Where(y => listeAvoirId.IndexOf(y) == -1))
                    {
                        listeAvoirId.Add(avoirId);
                    }
                    // The balance is checked after the write, so it sees the amounts just saved; a
                    // failure returns without Complete.
                    result.Merge(AvoirService.ControleAvoirEquilibre(listeAvoirId));
                    if (!result.IsSuccess) return result;
                }

                result.Value = transactionAvoir;
                if (result.IsSuccess) ds.Complete();
            }
            return result;
        }

        public BusinessResult<TransactionAvoir> LireParId(Guid id)
        {
            return TransactionAvoirDalSql.LireParId(id);
        }

        /// <summary>
        /// Static so that AnnulerTransaction can lock the row before re-reading it, which keeps the
        /// check and the change on the same locked record.
        /// </summary>
        public static BusinessResult Verrouiller(Guid id)
        {
            return TransactionAvoirDalSql.Verrouiller(id);
        }

        /// <summary>
        /// When the transaction is not found, a null Value ends the method with a successful result
        /// and no error.
        /// </summary>
        public BusinessResult AnnulerTransaction(TransactionAvoirSuppression demandeSuppression, IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
        {
            Requires.NotNull(demandeSuppression, "demandeSuppression");

            BusinessResult result = new BusinessResult();

            using (var ds = new CFGIPDataAccessSession(result))
            {
                Requires.NotNull(fournisseurDonneesExternes, "fournisseurDonneesExternes");

                // Verrou de l'enregistrement "Champs" de la transaction d'avoir
                result.Merge(Verrouiller(demandeSuppression.TransactionAvoirId));
                if (!result.IsSuccess) return result;

                // Relecture de la transaction avec champs verroullés pour contrôle
                BusinessResult<TransactionAvoir> transactionAvoirResult = TransactionAvoirDalSql.LireParId(demandeSuppression.TransactionAvoirId);
                result.Merge(transactionAvoirResult);
                // The re-read comes after the lock, so the cancellation check below sees the
                // locked state.
                if (!result.IsSuccess || transactionAvoirResult.Value == null) return result;

                if (transactionAvoirResult.Value.AffectationsAvoir != null && TransactionAvoirRules.EstTransactionAnnulation(transactionAvoirResult.Value))
                {
                    result.AddError(BusinessErrorKindsCFGIP.TransactionAvoirAnnulationDejaAnnulee,
                        ApplicationResources.Instance.GetString(TransactionAvoirRules.FichierErreurResx + "AnnulationTransactionDejaAnnulee"));
                    return result;
                }

                //  Liste non redondante des écheances au titre desquelles il y a eu regroupement d'avoir
                List<Guid> listeEcheanceId = new HashSet<Guid>(transactionAvoirResult.Value.AffectationsAvoir.Select(x => x.EcheancePieceId)).ToList();

                // Récupération des informations des échéances
                BusinessResult<List<EcheanceInformationExterne>> echeanceResult = fournisseurDonneesExternes.LireInformationsEcheaces(listeEcheanceId);
                // Each distinct due date is requested once, so the number of answers can be
                // compared with the id list.
                result.Merge(echeanceResult);
                if (!result.IsSuccess) return result;

                // Echéance non trouvée - on lève une erreur
                if (echeanceResult.Value.Count != listeEcheanceId.Count)
                {
                    // The count check compares the provider's answer with the distinct ids: with
                    // three ids and two answers, the cancellation stops with the not-found error.
                    var affectationSansReglementErreur = transactionAvoirResult.Value.AffectationsAvoir.Find(x => !listeEcheanceId.ToList().Exists(y => Equals(x.EcheancePieceId, y)));
                    // The message amount is the found affectation's Montant, or 0.00 when Find
                    // returns null.
                    Decimal montantErreur = affectationSansReglementErreur != null ? affectationSansReglementErreur.Montant : 0.00M;
                    result.AddError(BusinessErrorKindsCFGIP.TransactionAvoirEncheanceNonTrouvee,
                         ApplicationResources.Instance.GetString(TransactionAvoirRules.FichierErreurResx + "TransactionAvoirEcheanceNonTrouveeFmt", montantErreur));
                    return result;
                }
                // Contrôle de la comptabilisation des écheances
                if (echeanceResult.Value.Exists(x => x.EstComptabilise))
                {
                    // Génération de la contre transaction
                    TransactionAvoir transactionContreAvoir = TransactionAvoirRules.DonnerContreTransaction(transactionAvoirResult.Value, demandeSuppression.Date);
                    // Enregistrer opens its own session inside this one and runs the full rule
                    // check on the counter-transaction, including the balance check of its credit
                    // notes.
                    BusinessResult<TransactionAvoir> contreTranasactionResult = Enregistrer(transactionContreAvoir, fournisseurDonneesExternes);
                    result.Merge(contreTranasactionResult);
                    if (!result.IsSuccess) return result;

                    // Mise à jour de la transaction d'origine
                    result.Merge(TransactionAvoirDalSql.MarquerAffectationAnnule(demandeSuppression.TransactionAvoirId, transactionContreAvoir.Id));
                }
                else result.Merge(TransactionAvoirDalSql.Supprimer(demandeSuppression.TransactionAvoirId));
                // Both branches reach this point; Complete runs only if the marking or the
                // deletion also succeeded.
                if (result.IsSuccess) ds.Complete();
            }
            return result;
        }
    }
}
