/*
 * Client-side proxy for the cash statement service contract: every public method forwards its
 * arguments unchanged to the remote operation of the same name and returns whatever result comes
 * back. Each method builds a lambda that wraps its arguments as typed call parameters, then hands
 * the operation name and that lambda to a single private helper. The helper brackets the whole
 * exchange with BeforeCall and AfterCall from the base proxy, and repeats the remote call after a
 * failure for as long as OnExceptionCall agrees. The parameters carry a value and a declared type
 * but no name, so the order of each array has to follow the order of the matching contract
 * signature.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Proxy client du service de gestion des relevés de caisse.
    /// </summary>
    public class IReleveCaisseService_Proxy : SingleChannelProxyBase, IReleveCaisseService, IServiceBase
    {
        /// <summary>
        /// Holds no state of its own: the caller, service provider and client context go straight
        /// to SingleChannelProxyBase, whose members do all the channel work used below.
        /// </summary>
        public IReleveCaisseService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Crée le paramètre d'appel typé selon le type déclaré de la valeur.
        /// </summary>
        private static SingleChannelCallParameter CreerParametre<T>(T valeur)
        {
            // T is inferred from the static type of the argument at the call site, not from the
            // runtime object, so a null value still carries a usable type; for example, a null
            // listeStockCaisse is sent with type IList<StockCaisse> and an empty Guid? caisseId
            // with type Nullable<Guid>.
            return new SingleChannelCallParameter(valeur, typeof(T), SingleChannelCallParameterModifier.None);
        }

        /// <summary>
        /// Appelle la méthode du service en la réessayant tant que la gestion des erreurs le permet.
        /// </summary>
        private T AppelerMethode<T>(string nomMethode, Func<SingleChannelCallParameter[]> creerParametres)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run and no
            // attempt is made; once it succeeds, AfterCall is guaranteed exactly once per logical
            // call, however many attempts follow.
            BeforeCall(nomMethode);
            try
            {
                // Counts failed attempts only; the first failure is reported to OnExceptionCall
                // with 0, the second with 1, and so on.
                int tentative = 0;
                // The loop has no exit condition of its own: it ends only by returning a result or
                // by rethrowing when a retry is refused.
                while (true)
                {
                    try
                    {
                        // The parameter array is rebuilt from the captured arguments on every
                        // attempt, but the argument objects themselves are the same on each retry;
                        // the cast is inside the try, so a result that is not a T raises
                        // InvalidCastException and goes through the same retry decision as a call
                        // failure.
                        return (T)CallMethod(typeof(IReleveCaisseService), nomMethode, creerParametres());
                    }
                    catch (Exception exception)
                    {
                        // OnExceptionCall decides whether to try again; with a policy that allows
                        // two retries, for instance, attempts run with counts 0 and 1 passed on
                        // failure and the third failure is rethrown.
                        if (!OnExceptionCall(exception, tentative))
                        {
                            // A bare throw keeps the original exception and its stack trace, so
                            // callers see the channel or service error rather than a wrapper.
                            throw;
                        }
                        // Incremented only after a retry is granted, so the count passed next time
                        // equals the number of failures handled so far.
                        tentative++;
                    }
                }
            }
            finally
            {
                // Runs after the successful return value is computed or after the final rethrow,
                // which keeps BeforeCall and AfterCall paired for each public method call.
                AfterCall(nomMethode);
            }
        }

        /// <summary>
        /// The four arguments keep the contract order: additions, modifications, deletions, then
        /// the current statement date that the contract uses to decide whether the statement itself
        /// is updated.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeCreditClientAvecReleveCaisse", () => new[]
            {
                CreerParametre(listeAjout),
                CreerParametre(listeModif),
                CreerParametre(listeSuppr),
                CreerParametre(dateReleveCourant)
            });
        }

        /// <summary>
        /// Nine parameters are sent in the exact order of the contract, including three Guid
        /// identifiers of the same type; swapping releveCaisseId, caisseId or dossierId would still
        /// compile and be sent without any error from this code.
        /// </summary>
        public virtual BusinessResult EnregistrerReleveAvecDepotEtStock(IList<DepotFondCaisse> listeDepotFondCaisse, IList<StockCaisse> listeStockCaisse, ReleveCommentaire commentaire, Guid releveCaisseId, Guid caisseId, Guid dossierId, int domaineId, DateTime dateReleve, EtatReleveCaisse etatReleveCaisse)
        {
            return AppelerMethode<BusinessResult>("EnregistrerReleveAvecDepotEtStock", () => new[]
            {
                CreerParametre(listeDepotFondCaisse),
                CreerParametre(listeStockCaisse),
                CreerParametre(commentaire),
                CreerParametre(releveCaisseId),
                CreerParametre(caisseId),
                CreerParametre(dossierId),
                CreerParametre(domaineId),
                CreerParametre(dateReleve),
                CreerParametre(etatReleveCaisse)
            });
        }

        /// <summary>
        /// The identifiers are sent as dossier, cash register, statement, then domain, which
        /// differs from the order used by several other methods here, so each array must be checked
        /// against its own signature.
        /// </summary>
        public virtual BusinessResult SupprimerReleve(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult>("SupprimerReleve", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// caisseId and modeApplicationRegleReleve are sent with their nullable declared types, so
        /// a missing value travels as a typed null rather than being dropped from the array.
        /// </summary>
        public virtual BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(Guid releveId, Guid dossierId, Guid? caisseId, int domaineId, NiveauContenuReleveCaisse niveauContenu, ModeApplicationRegleReleve? modeApplicationRegleReleve, bool estCreditDetaille)
        {
            return AppelerMethode<BusinessResult<ReleveCaisse>>("ChargerReleveParIdAvecNiveauContenu", () => new[]
            {
                CreerParametre(releveId),
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(domaineId),
                CreerParametre(niveauContenu),
                CreerParametre(modeApplicationRegleReleve),
                CreerParametre(estCreditDetaille)
            });
        }

        /// <summary>
        /// Same remote lookup shape as the method above but without a content level, cash register
        /// or rule mode; the whole ReleveCaisse comes back inside the BusinessResult.
        /// </summary>
        public virtual BusinessResult<ReleveCaisse> ChargerReleveParId(Guid releveId, Guid dossierId, int domaineId)
        {
            return AppelerMethode<BusinessResult<ReleveCaisse>>("ChargerReleveParId", () => new[]
            {
                CreerParametre(releveId),
                CreerParametre(dossierId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// nombreReleveMaximum is sent as int? and may be null; what the service returns in that
        /// case is decided remotely, not here.
        /// </summary>
        public virtual BusinessResult<IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, NiveauContenuReleveCaisse niveauContenu, int? nombreReleveMaximum, bool avecGestionRegleCalendrier)
        {
            return AppelerMethode<BusinessResult<IList<ReleveCaisse>>>("ChargerListeReleve", () => new[]
            {
                CreerParametre(filtreRechercheReleveCaisse),
                CreerParametre(domaineId),
                CreerParametre(niveauContenu),
                CreerParametre(nombreReleveMaximum),
                CreerParametre(avecGestionRegleCalendrier)
            });
        }

        /// <summary>
        /// The whole ReleveCaisse object is the only parameter; whatever the service assigns to it
        /// comes back only through the BusinessResult, if at all.
        /// </summary>
        public virtual BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant)
        {
            return AppelerMethode<BusinessResult>("AjouterReleve", () => new[]
            {
                CreerParametre(releveCaisseCourant)
            });
        }

        /// <summary>
        /// The list is passed as one parameter typed IList&lt;ReleveCaisse&gt;; the outcome of
        /// posting comes back as RetourComptabilisationReleveCaisse inside the result.
        /// </summary>
        public virtual BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString)
        {
            return AppelerMethode<BusinessResult<RetourComptabilisationReleveCaisse>>("ComptabiliserListeReleveCaisse", () => new[]
            {
                CreerParametre(listeReleveCaisseParam),
                CreerParametre(domaineId),
                CreerParametre(codeCollaString)
            });
        }

        /// <summary>
        /// Mirrors the posting call above without the collaborator code; both share the same result
        /// type, so callers can handle posting and reversal alike.
        /// </summary>
        public virtual BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId)
        {
            return AppelerMethode<BusinessResult<RetourComptabilisationReleveCaisse>>("DecomptabiliserListeReleveCaisse", () => new[]
            {
                CreerParametre(listeReleveCaisseParam),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// Unlike most methods here, the statement identifier comes first and the domain second;
        /// the flag is a non-nullable bool, whereas the stock methods below send the same notion as
        /// bool?.
        /// </summary>
        public virtual BusinessResult EnregistrerRepriseRelevePrecedant(Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, bool repriseRelevePrec)
        {
            return AppelerMethode<BusinessResult>("EnregistrerRepriseRelevePrecedant", () => new[]
            {
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId),
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(repriseRelevePrec)
            });
        }

        /// <summary>
        /// The content level tells the service which parts of the statement to save; it is sent as
        /// the declared enum type NiveauContenuReleveCaisse.
        /// </summary>
        public virtual BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, NiveauContenuReleveCaisse niveauEnregistrement)
        {
            return AppelerMethode<BusinessResult>("EnregistrerReleve", () => new[]
            {
                CreerParametre(releveCaisseCourant),
                CreerParametre(niveauEnregistrement)
            });
        }

        /// <summary>
        /// Returns a plain BusinessResult even though the contract summary speaks of a list, so any
        /// data comes back only through what the base result type carries.
        /// </summary>
        public virtual BusinessResult InitialiseModeReglementCaisseSurReleve(Guid dossierId, Guid caisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult>("InitialiseModeReglementCaisseSurReleve", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// ecart is sent as decimal? and justificatifEcart as string, so either can be null; the
        /// two booleans are sent as given and select the control and credit modes remotely.
        /// </summary>
        public virtual BusinessResult EnregistrerListeReleveReglement(IList<ReleveReglementCaisse> listeReglement, Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, decimal? ecart, string justificatifEcart)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeReleveReglement", () => new[]
            {
                CreerParametre(listeReglement),
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId),
                CreerParametre(estControleComplet),
                CreerParametre(estCreditSimplifie),
                CreerParametre(ecart),
                CreerParametre(justificatifEcart)
            });
        }

        /// <summary>
        /// Argument order is dossier, cash register, statement, domain, matching the contract; the
        /// list comes back typed IList&lt;ReleveReglementCaisse&gt;.
        /// </summary>
        public virtual BusinessResult<IList<ReleveReglementCaisse>> ChargerListeReleveReglement(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult<IList<ReleveReglementCaisse>>>("ChargerListeReleveReglement", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// repriseRelevePrec is bool? here, so the null case is transmitted as a typed null and its
        /// meaning is left to the service.
        /// </summary>
        public virtual BusinessResult EnregistrerListeStockCaisse(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? repriseRelevePrec)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeStockCaisse", () => new[]
            {
                CreerParametre(listeStockCaisse),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId),
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(dateReleve),
                CreerParametre(repriseRelevePrec)
            });
        }

        /// <summary>
        /// The longest call of the proxy, with eleven parameters; the two trailing flags let one
        /// round trip save stocks, the transaction, or both, and a retry resends all eleven values.
        /// </summary>
        public virtual BusinessResult EnregistrerListeStockCaisseEtTransaction(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? repriseRelevePrec, TransactionCaisse transaction, Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeStockCaisseEtTransaction", () => new[]
            {
                CreerParametre(listeStockCaisse),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId),
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(dateReleve),
                CreerParametre(repriseRelevePrec),
                CreerParametre(transaction),
                CreerParametre(releveCaisseDestinationId),
                CreerParametre(estEnregistrementStock),
                CreerParametre(estEnregistrementTransaction)
            });
        }

        /// <summary>
        /// dateReleve is DateTime? while typeStock is required, so a caller can ask for a stock
        /// type without a date.
        /// </summary>
        public virtual BusinessResult<IList<StockCaisse>> ChargerListeStockCaisse(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId, TypeStock typeStock, DateTime? dateReleve)
        {
            return AppelerMethode<BusinessResult<IList<StockCaisse>>>("ChargerListeStockCaisse", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(releveCaisseId),
                CreerParametre(caisseId),
                CreerParametre(domaineId),
                CreerParametre(typeStock),
                CreerParametre(dateReleve)
            });
        }

        /// <summary>
        /// Both releveCaisseId and categorieVenteId are nullable Guids here, unlike the
        /// non-nullable statement id in ChargerListeReleveVente below.
        /// </summary>
        public virtual BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(Guid dossierId, Guid? releveCaisseId, Guid? categorieVenteId, int domaineId)
        {
            return AppelerMethode<BusinessResult<IList<ReleveVenteCaisse>>>("ChargerListeReleveVenteAvecCategorieVente", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(releveCaisseId),
                CreerParametre(categorieVenteId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// Same remote data as the category-filtered load above, but with a mandatory statement
        /// identifier and no category.
        /// </summary>
        public virtual BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVente(Guid dossierId, Guid releveCaisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult<IList<ReleveVenteCaisse>>>("ChargerListeReleveVente", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// nbClient is int? and may be null; the two lists are sent in contract order, additions
        /// first, then modifications.
        /// </summary>
        public virtual BusinessResult EnregistrerListeReleveVente(IList<ReleveVenteCaisse> listeAjoutReleveVente, IList<ReleveVenteCaisse> listeModificationReleveVente, Guid releveCaisseId, Guid dossierId, int domaineId, Guid caisseId, int? nbClient)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeReleveVente", () => new[]
            {
                CreerParametre(listeAjoutReleveVente),
                CreerParametre(listeModificationReleveVente),
                CreerParametre(releveCaisseId),
                CreerParametre(dossierId),
                CreerParametre(domaineId),
                CreerParametre(caisseId),
                CreerParametre(nbClient)
            });
        }

        /// <summary>
        /// Written with the decimal keyword while the contract uses Decimal; both name the same
        /// type, so the signature still implements the interface member.
        /// </summary>
        public virtual BusinessResult<decimal> ChargerMontantVente(Guid dossierId, Guid releveId, int domaineId)
        {
            return AppelerMethode<BusinessResult<decimal>>("ChargerMontantVente", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(releveId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// Same parameters as EnregistrerListeCreditClientAvecReleveCaisse, but a different
        /// operation name is sent, so only the service side distinguishes the two behaviours.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCreditClient(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeCreditClient", () => new[]
            {
                CreerParametre(listeAjout),
                CreerParametre(listeModif),
                CreerParametre(listeSuppr),
                CreerParametre(dateReleveCourant)
            });
        }

        /// <summary>
        /// dateReleveCourant is nullable and comes second, before the statement identifier; the
        /// content level filter is the final parameter.
        /// </summary>
        public virtual BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClient(Guid dossierId, DateTime? dateReleveCourant, Guid releveCaisseId, int domaineId, NiveauContenuCredit niveauContenuCredit)
        {
            return AppelerMethode<BusinessResult<IList<CreditClientCaisse>>>("ChargerListeCreditClient", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(dateReleveCourant),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId),
                CreerParametre(niveauContenuCredit)
            });
        }

        /// <summary>
        /// The credit and debit sums come back together in a single MouvementCreditCaisse inside
        /// the result.
        /// </summary>
        public virtual BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(Guid dossierId, Guid releveId, int domaineId)
        {
            return AppelerMethode<BusinessResult<MouvementCreditCaisse>>("ChargerSommeMouvementParReleve", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(releveId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// listeCreditId is sent with type IEnumerable&lt;Guid&gt;; the same enumerable object is
        /// captured by the lambda and reused on every attempt.
        /// </summary>
        public virtual BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClientParId(Guid dossierId, IEnumerable<Guid> listeCreditId, int domaineId)
        {
            return AppelerMethode<BusinessResult<IList<CreditClientCaisse>>>("ChargerListeCreditClientParId", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(listeCreditId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// The destination statement identifier travels separately from the transaction object
        /// itself.
        /// </summary>
        public virtual BusinessResult EnregistrerTransaction(TransactionCaisse transaction, Guid releveCaisseDestinationId)
        {
            return AppelerMethode<BusinessResult>("EnregistrerTransaction", () => new[]
            {
                CreerParametre(transaction),
                CreerParametre(releveCaisseDestinationId)
            });
        }

        /// <summary>
        /// Five Guid identifiers of the same type are sent in a fixed order; only the trailing flag
        /// is nullable.
        /// </summary>
        public virtual BusinessResult<TransactionCaisse> ChargerTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, Guid modeReglementId, Guid caisseDestinationId, Guid releveCaisseDestinationId, bool? avecMontantAvantTransaction)
        {
            return AppelerMethode<BusinessResult<TransactionCaisse>>("ChargerTransaction", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(domaineId),
                CreerParametre(caisseId),
                CreerParametre(releveCaisseId),
                CreerParametre(modeReglementId),
                CreerParametre(caisseDestinationId),
                CreerParametre(releveCaisseDestinationId),
                CreerParametre(avecMontantAvantTransaction)
            });
        }

        /// <summary>
        /// Returns List&lt;TransactionCaisse&gt; rather than IList, matching the contract exactly;
        /// typeTransaction is nullable.
        /// </summary>
        public virtual BusinessResult<List<TransactionCaisse>> ChargerListeTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, TypeTransaction? typeTransaction)
        {
            return AppelerMethode<BusinessResult<List<TransactionCaisse>>>("ChargerListeTransaction", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(domaineId),
                CreerParametre(caisseId),
                CreerParametre(releveCaisseId),
                CreerParametre(typeTransaction)
            });
        }

        /// <summary>
        /// Same three-list pattern as the credit saves, followed by dossier, statement and domain
        /// identifiers.
        /// </summary>
        public virtual BusinessResult EnregistrerReleveDepenseApportSortie(IList<ReleveDepenseApportSortie> listeAjout, IList<ReleveDepenseApportSortie> listeModif, IList<ReleveDepenseApportSortie> listeSuppr, Guid dossierId, Guid releveCaisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult>("EnregistrerReleveDepenseApportSortie", () => new[]
            {
                CreerParametre(listeAjout),
                CreerParametre(listeModif),
                CreerParametre(listeSuppr),
                CreerParametre(dossierId),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// Argument order is dossier, statement, cash register, then domain, as declared in the
        /// contract.
        /// </summary>
        public virtual BusinessResult<IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult<IList<ReleveDepenseApportSortie>>>("ChargerListeReleveDepenseApportSortie", () => new[]
            {
                CreerParametre(dossierId),
                CreerParametre(releveCaisseId),
                CreerParametre(caisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// Here the statement identifier comes before the dossier, the reverse of most load methods
        /// in this proxy.
        /// </summary>
        public virtual BusinessResult<IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(Guid releveCaisseId, Guid dossierId, Guid caisseId, int domaineId)
        {
            return AppelerMethode<BusinessResult<IList<DepotFondCaisse>>>("ChargerListeDepotFondCaisse", () => new[]
            {
                CreerParametre(releveCaisseId),
                CreerParametre(dossierId),
                CreerParametre(caisseId),
                CreerParametre(domaineId)
            });
        }

        /// <summary>
        /// dateReleve is a required DateTime, sent after the domain code as the last parameter.
        /// </summary>
        public virtual BusinessResult EnregistrerListeDepotFondCaisse(IList<DepotFondCaisse> listeDepotFondCaisse, Guid dossierId, Guid releveCaisseId, int domaineId, DateTime dateReleve)
        {
            return AppelerMethode<BusinessResult>("EnregistrerListeDepotFondCaisse", () => new[]
            {
                CreerParametre(listeDepotFondCaisse),
                CreerParametre(dossierId),
                CreerParametre(releveCaisseId),
                CreerParametre(domaineId),
                CreerParametre(dateReleve)
            });
        }
    }
}
