/*
 * Forwards each balance and ledger query on IExtractionSoldesService to the InnerInterface
 * supplied by ServiceProxyBase, adding the same call bracket and retry loop around every
 * operation. Each public method calls BeforeCall with its own name, then passes its arguments to
 * the inner method of the same name and returns the BusinessResult it gets back untouched. When
 * the inner call throws, OnExceptionCall receives the exception and the number of retries made so
 * far, and its answer alone decides whether the call is repeated or the exception is rethrown.
 * AfterCall with the same name runs in a finally block, so it fires after success and after a
 * rethrown failure alike. The class keeps no fields of its own; any per-call state lives in locals
 * or in the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes {
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.Common.ApplicationParametree;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Data;
    using Lanlavik.Data.Framework;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    /// <summary>
    /// Proxy dernière génération pour ExtractionSoldesServiceDynamic_ForWCF.
    /// </summary>
    public class ExtractionSoldesServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IExtractionSoldesServiceDynamic_ForWCF>, IExtractionSoldesService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// The constructor adds no behaviour: all four arguments go to ServiceProxyBase in the same
        /// order, and the base is what provides InnerInterface and the BeforeCall, AfterCall and
        /// OnExceptionCall hooks used by every method below.
        /// </summary>
        public ExtractionSoldesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirMouvementCrediteur.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirMouvementCrediteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId) {
            // BeforeCall sits before the try block, so if it throws, neither the inner call nor
            // AfterCall runs for this invocation; moving it inside the try would make AfterCall
            // fire without a matching BeforeCall.
            this.BeforeCall("ObtenirMouvementCrediteur");
            // retryNumber counts failed attempts already retried in this invocation, starting at
            // zero, so the first failure is reported to OnExceptionCall with 0, the second with 1,
            // and so on.
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                // The loop has no exit condition of its own; it ends only by returning a result or
                // by rethrowing, so how many attempts are made is decided entirely by
                // OnExceptionCall.
                while (true) {
                    try {
                        // Only a thrown exception leads to a retry; a BusinessResult that comes
                        // back normally is returned at once, whatever it holds, because this
                        // adapter never inspects it.
                        retour = this.InnerInterface.ObtenirMouvementCrediteur(filtre, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        // Example: the inner call throws twice and then succeeds. OnExceptionCall
                        // is asked with 0 and returns true, retryNumber becomes 1; it is asked
                        // with 1 and returns true, retryNumber becomes 2; the third attempt
                        // returns its result. If it had returned false on the second failure, that
                        // exception would propagate instead.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        // The bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the inner failure rather than one raised by the
                        // adapter.
                        throw;
                    }
                }
            }
            finally {
                // The finally block belongs to the outer try, so AfterCall runs once per public
                // call, not once per attempt, however many retries happened inside.
                this.AfterCall("ObtenirMouvementCrediteur");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirMouvementDebiteur.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirMouvementDebiteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId) {
            // The name string passed to BeforeCall and to AfterCall is the method's own name in
            // every method here; a renamed operation needs both strings changed together so the
            // pair stays matched.
            this.BeforeCall("ObtenirMouvementDebiteur");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        // The same filtre, domaineId and dossierId are passed on every attempt; a
                        // retry re-sends the caller's argument objects as they stand at that
                        // point, it does not rebuild them.
                        retour = this.InnerInterface.ObtenirMouvementDebiteur(filtre, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirMouvementDebiteur");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirSolde.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirSolde(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId) {
            // ObtenirSolde follows the same bracket; it differs from the movement methods above
            // only by the extra typeSolde argument.
            this.BeforeCall("ObtenirSolde");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        // typeSolde is forwarded exactly as received, between filtre and
                        // domaineId, matching the inner method's parameter order.
                        retour = this.InnerInterface.ObtenirSolde(filtre, typeSolde, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirSolde");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirQuantite1.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirQuantite1(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId) {
            // ObtenirQuantite1 repeats the pattern with the three-argument signature shared by the
            // movement queries.
            this.BeforeCall("ObtenirQuantite1");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        // The decimal result is wrapped in BusinessResult by the inner method;
                        // nothing here converts or rounds it.
                        retour = this.InnerInterface.ObtenirQuantite1(filtre, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirQuantite1");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirQuantite2.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirQuantite2(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId) {
            // ObtenirQuantite2 is identical in shape to ObtenirQuantite1; only the inner member
            // called and the bracket name differ.
            this.BeforeCall("ObtenirQuantite2");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        retour = this.InnerInterface.ObtenirQuantite2(filtre, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirQuantite2");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirSoldeCrediteur.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirSoldeCrediteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId) {
            this.BeforeCall("ObtenirSoldeCrediteur");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        // ObtenirSoldeCrediteur forwards the same three arguments as the movement
                        // methods and returns whatever the inner call yields.
                        retour = this.InnerInterface.ObtenirSoldeCrediteur(filtre, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirSoldeCrediteur");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirSoldeDebiteur.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirSoldeDebiteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId) {
            this.BeforeCall("ObtenirSoldeDebiteur");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        // ObtenirSoldeDebiteur mirrors ObtenirSoldeCrediteur; a change to the
                        // retry handling in one of these methods has to be repeated in each, since
                        // none of them share a helper.
                        retour = this.InnerInterface.ObtenirSoldeDebiteur(filtre, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirSoldeDebiteur");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirQuantite1DebCred.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirQuantite1DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId) {
            // ObtenirQuantite1DebCred takes typeSolde like ObtenirSolde, placed second in the
            // argument list.
            this.BeforeCall("ObtenirQuantite1DebCred");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        retour = this.InnerInterface.ObtenirQuantite1DebCred(filtre, typeSolde, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirQuantite1DebCred");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirQuantite2DebCred.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ObtenirQuantite2DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId) {
            this.BeforeCall("ObtenirQuantite2DebCred");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<decimal> retour;
                while (true) {
                    try {
                        // The DebCred variant for the second quantity passes typeSolde in the same
                        // position as the first, keeping the two signatures aligned.
                        retour = this.InnerInterface.ObtenirQuantite2DebCred(filtre, typeSolde, domaineId, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirQuantite2DebCred");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ExtraireBalance.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExtractionBalance>> ExtraireBalance(System.Collections.Generic.List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture typeEcriture, System.Guid dossierId, int nbreLigneMax, bool estExportComptesAuxiliaires, bool estPrestataire) {
            // ExtraireBalance returns a list wrapped in BusinessResult and forwards eight
            // arguments; nbreLigneMax and the two flags are not checked here, any limit or meaning
            // is applied by the inner method.
            this.BeforeCall("ExtraireBalance");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExtractionBalance>> retour;
                while (true) {
                    try {
                        // The arguments keep their order, so periode and periodePMoins1, both
                        // PeriodeContexte, must not be swapped when the signature is edited; the
                        // compiler would not catch it.
                        retour = this.InnerInterface.ExtraireBalance(listeFiltreExtraction, periode, periodePMoins1, typeEcriture, dossierId, nbreLigneMax, estExportComptesAuxiliaires, estPrestataire);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ExtraireBalance");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ExtraireGrandLivre.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExtractionGrandLivre>> ExtraireGrandLivre(System.Collections.Generic.List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1, ExtractionGrandLivreParam extractionParam, System.Guid dossierId) {
            this.BeforeCall("ExtraireGrandLivre");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExtractionGrandLivre>> retour;
                while (true) {
                    try {
                        // ExtraireGrandLivre passes its options through a single
                        // ExtractionGrandLivreParam object, forwarded by reference like the filter
                        // list.
                        retour = this.InnerInterface.ExtraireGrandLivre(listeFiltreExtraction, periode, periodePMoins1, extractionParam, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ExtraireGrandLivre");
            }
        }
        
        /// <summary>
        ///Appel de la méthode RecupererLibelleCompte.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<string> RecupererLibelleCompte(System.Guid dossierId, System.DateTime dateFin, string compte) {
            // RecupererLibelleCompte is the only method returning a string result, and it takes
            // dossierId first rather than last.
            this.BeforeCall("RecupererLibelleCompte");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<string> retour;
                while (true) {
                    try {
                        // compte and dateFin go to the inner call unchanged; a null or empty
                        // compte is not rejected at this level.
                        retour = this.InnerInterface.RecupererLibelleCompte(dossierId, dateFin, compte);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("RecupererLibelleCompte");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirNombreEcritures.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombreEcritures(System.Guid dossierId, FiltreSoldeCompte filtre1, System.Nullable<TypeSolde> typeSolde1, FiltreSoldeCompte filtre2, System.Nullable<TypeSolde> typeSolde2, System.Nullable<bool> estExtraComptable) {
            // ObtenirNombreEcritures takes two filter and type pairs plus nullable flags, and
            // returns a count as int instead of a decimal.
            this.BeforeCall("ObtenirNombreEcritures");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<int> retour;
                while (true) {
                    try {
                        // Nullable arguments such as typeSolde1, typeSolde2 and estExtraComptable
                        // are passed through as they are, so a null reaches the inner method
                        // rather than being replaced by a default here.
                        retour = this.InnerInterface.ObtenirNombreEcritures(dossierId, filtre1, typeSolde1, filtre2, typeSolde2, estExtraComptable);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirNombreEcritures");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirNombreMouvements.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombreMouvements(System.Guid dossierId, FiltreSoldeCompte filtre, System.Nullable<TypeSolde> typeSolde, System.Nullable<bool> estExtraComptable) {
            this.BeforeCall("ObtenirNombreMouvements");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<int> retour;
                while (true) {
                    try {
                        // ObtenirNombreMouvements forwards a single filter with a nullable
                        // typeSolde and estExtraComptable, in the same order as it receives them.
                        retour = this.InnerInterface.ObtenirNombreMouvements(dossierId, filtre, typeSolde, estExtraComptable);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirNombreMouvements");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ObtenirSoldes.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<SoldeGeneral> ObtenirSoldes(FiltreSoldeCompte filtre, System.Guid dossierId) {
            this.BeforeCall("ObtenirSoldes");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<SoldeGeneral> retour;
                while (true) {
                    try {
                        // ObtenirSoldes takes only the filter and dossierId and returns a
                        // SoldeGeneral object instead of a single decimal.
                        retour = this.InnerInterface.ObtenirSoldes(filtre, dossierId);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirSoldes");
            }
        }
        
        /// <summary>
        ///Appel de la méthode ChargerBalancePourCalculSolde.
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, System.Guid dossierId, bool estExportComptesAuxiliaires, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeOuClasseJournal> typeOuClasseJournal) {
            this.BeforeCall("ChargerBalancePourCalculSolde");
            int retryNumber = 0;
            try {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ExtractionBalance>> retour;
                while (true) {
                    try {
                        // ChargerBalancePourCalculSolde forwards the nullable typeOuClasseJournal
                        // unchanged, so leaving it null is passed on to the inner method as null.
                        retour = this.InnerInterface.ChargerBalancePourCalculSolde(filtre, dossierId, estExportComptesAuxiliaires, typeOuClasseJournal);
                        return retour;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber = (retryNumber + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // As in every method, this AfterCall runs even when the exception from the last
                // attempt propagates, so it cannot assume the call produced a result.
                this.AfterCall("ChargerBalancePourCalculSolde");
            }
        }
    }
}
