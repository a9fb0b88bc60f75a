#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    
    
    /// <summary>
    /// Implements IModeleEcritureService on top of ServiceProxyBase, whose InnerInterface is typed
    /// as IModeleEcritureServiceDynamic_ForWCF. Callers see the plain service interface, while each
    /// call is handed to that inner object. IServiceBase is also declared, so any members it
    /// requires come from the base. Every method is virtual, so a subclass can replace one
    /// operation and keep the rest.
    /// </summary>
    public class ModeleEcritureServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IModeleEcritureServiceDynamic_ForWCF>, IModeleEcritureService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the client context and
        /// the service provider straight to ServiceProxyBase. The adapter declares no fields, so
        /// all connection state lives in the base.
        /// </summary>
        public ModeleEcritureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards to the inner interface inside the retry envelope shared by every method in both
        /// adapters. Trace: the first attempt throws, OnExceptionCall(ex, 0) returns true and i
        /// becomes 1. The second attempt then succeeds and its result is returned. BeforeCall and
        /// AfterCall each ran once, not once per attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModeleEcritureDescription(System.Guid idDossier) {
            // This call sits outside the try, so if BeforeCall itself throws, the finally block is
            // never entered and AfterCall is skipped for this call.
            this.BeforeCall("ChargerListeModeleEcritureDescription");
            try {
                // Zero-based count of the attempts already made. Apart from the exception, it is
                // the only information about earlier attempts that OnExceptionCall receives.
                int i = 0;
                // The condition is always true, so the loop ends only through the return on
                // success or the rethrow below. The number of attempts depends entirely on what
                // OnExceptionCall answers.
                for (; (true != false); i = (i + 1)) {
                    try {
                        // Each attempt reads InnerInterface again and sends the same idDossier, so
                        // the retry goes to whatever object the base exposes at that moment.
                        return base.InnerInterface.ChargerListeModeleEcritureDescription(idDossier);
                    }
                    catch (System.Exception ex) {
                        // A true answer retries with i one higher, and false falls through to the
                        // rethrow. Every exception type is caught here, so this hook decides the
                        // outcome of all failures.
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        // A bare throw rethrows the same exception object with its original stack
                        // trace, so callers see the inner failure rather than a new exception from
                        // the adapter.
                        throw;
                    }
                }
            }
            finally {
                // Runs once per public call, either after the successful return or after the final
                // rethrow. It receives the same literal name as BeforeCall, so renaming the
                // operation means changing both strings to keep them paired.
                this.AfterCall("ChargerListeModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// Same envelope as ChargerListeModeleEcritureDescription. Only the name given to the hooks
        /// and the inner method called with idDossier differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModelesAvecEcriture(System.Guid idDossier) {
            this.BeforeCall("ChargerListeModelesAvecEcriture");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModelesAvecEcriture(idDossier);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModelesAvecEcriture");
            }
        }
        
        /// <summary>
        /// The folder id arrives as dossierId instead of idDossier but is forwarded the same way.
        /// The returned BusinessResult is handed back without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModeleEcritureDescriptionEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeModeleEcritureDescriptionEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModeleEcritureDescriptionEtalon(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureDescriptionEtalon");
            }
        }
        
        /// <summary>
        /// Returns a list of EcritureModeleEtalon instead of descriptions, but the envelope is the
        /// same: one BeforeCall, attempts until success or a declined retry, then one AfterCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleEtalon>> ChargerListeModeleEcritureEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeModeleEcritureEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModeleEcritureEtalon(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureEtalon");
            }
        }
        
        /// <summary>
        /// Forwards the lists of added, modified and deleted descriptions in that order. The
        /// adapter neither checks them for null nor copies them, so the inner call receives the
        /// caller's list references, and a retry sends the same references again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModificationsModeleEcritureDescription(System.Guid dossierId, System.Collections.Generic.List<EcritureModeleDescription> modelesAjoutes, System.Collections.Generic.List<EcritureModeleDescription> modelesModifies, System.Collections.Generic.List<EcritureModeleDescription> modelesSupprimes) {
            this.BeforeCall("EnregistrerModificationsModeleEcritureDescription");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.EnregistrerModificationsModeleEcritureDescription(dossierId, modelesAjoutes, modelesModifies, modelesSupprimes);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModificationsModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// tailleNumeroCompteDossier is an int passed as given; this adapter applies no range check
        /// to it or to entiteEtalon.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> PreparerUtilisationModeleEtalon(System.Guid dossierId, System.Guid exerciceId, EcritureModeleEtalon entiteEtalon, int tailleNumeroCompteDossier) {
            this.BeforeCall("PreparerUtilisationModeleEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.PreparerUtilisationModeleEtalon(dossierId, exerciceId, entiteEtalon, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("PreparerUtilisationModeleEtalon");
            }
        }
        
        /// <summary>
        /// modeleDescIdARemplacer is a nullable Guid forwarded unchanged, null included. The result
        /// wraps a nullable Guid, and the adapter interprets neither null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> CreerModeleEcritureDepuisEtalon(System.Guid dossierId, System.Guid exerciceId, EcritureModeleEtalon entiteEtalon, System.Nullable<System.Guid> modeleDescIdARemplacer, int tailleNumeroCompteDossier) {
            this.BeforeCall("CreerModeleEcritureDepuisEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.CreerModeleEcritureDepuisEtalon(dossierId, exerciceId, entiteEtalon, modeleDescIdARemplacer, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("CreerModeleEcritureDepuisEtalon");
            }
        }
        
        /// <summary>
        /// The BusinessResult of bool comes back as the inner call produced it. A failure that
        /// OnExceptionCall declines surfaces as an exception, not as a false result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleEcritureEtalon(System.Guid dossierId) {
            this.BeforeCall("ExisteModeleEcritureEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ExisteModeleEcritureEtalon(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ExisteModeleEcritureEtalon");
            }
        }
        
        /// <summary>
        /// modeleCode is forwarded after the two ids, in the order received, without trimming or a
        /// null check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleEcritureDescription(System.Guid idDossier, System.Guid modeleId, string modeleCode) {
            this.BeforeCall("ExisteModeleEcritureDescription");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ExisteModeleEcritureDescription(idDossier, modeleId, modeleCode);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ExisteModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// domaineId is nullable and passed through as is, so a caller with no domain sends null
        /// straight to the inner implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModele> ChargerEcritureModele(System.Guid idDossier, System.Guid idDescription, System.Nullable<int> domaineId) {
            this.BeforeCall("ChargerEcritureModele");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerEcritureModele(idDossier, idDescription, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEcritureModele");
            }
        }
        
        /// <summary>
        /// The lazy flag is forwarded untouched; no branch here depends on it, so its effect
        /// belongs entirely to the inner implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescription(System.Guid dossierId, System.Guid modeleDescId, bool lazy) {
            this.BeforeCall("ChargerModeleEcritureDescription");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerModeleEcritureDescription(dossierId, modeleDescId, lazy);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// domaineId comes first and the inner call keeps that order. Swapping dossierId and
        /// modeleDescId would still compile because both are Guids, so their positions must stay
        /// aligned with the interface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionSuivantDomaine(int domaineId, System.Guid dossierId, System.Guid modeleDescId, bool lazy) {
            this.BeforeCall("ChargerModeleEcritureDescriptionSuivantDomaine");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerModeleEcritureDescriptionSuivantDomaine(domaineId, dossierId, modeleDescId, lazy);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerModeleEcritureDescriptionSuivantDomaine");
            }
        }
    }
    
    /// <summary>
    /// The reverse adapter implements IModeleEcritureServiceDynamic_ForWCF over
    /// StandardServiceStubBase, whose InnerInterface is an IModeleEcritureService. It routes each
    /// call through the same BeforeCall, retry and AfterCall envelope. It declares no constructor,
    /// so it is built through the parameterless one that C# supplies, which needs a base
    /// constructor callable without arguments.
    /// </summary>
    public class ModeleEcritureService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IModeleEcritureService>, IModeleEcritureServiceDynamic_ForWCF {
        
        /// <summary>
        /// Mirrors the method of the same name in the first adapter with the two interfaces' roles
        /// swapped. The counter, hook calls and rethrow behave the same, but use the hooks
        /// inherited from StandardServiceStubBase.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModeleEcritureDescription(System.Guid idDossier) {
            this.BeforeCall("ChargerListeModeleEcritureDescription");
            try {
                int i = 0;
                // Retries stay inside one BeforeCall/AfterCall pair. If OnExceptionCall answers
                // true twice and the third attempt succeeds, i reaches 2 and each hook still runs
                // once.
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModeleEcritureDescription(idDossier);
                    }
                    catch (System.Exception ex) {
                        // Here the retry decision belongs to OnExceptionCall as inherited from
                        // StandardServiceStubBase, which receives the exception and the attempt
                        // index.
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// Same envelope, forwarding idDossier to the inner service's
        /// ChargerListeModelesAvecEcriture.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModelesAvecEcriture(System.Guid idDossier) {
            this.BeforeCall("ChargerListeModelesAvecEcriture");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModelesAvecEcriture(idDossier);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModelesAvecEcriture");
            }
        }
        
        /// <summary>
        /// dossierId is forwarded and the resulting list is returned inside its BusinessResult
        /// without being filtered or copied here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModeleEcritureDescriptionEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeModeleEcritureDescriptionEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModeleEcritureDescriptionEtalon(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureDescriptionEtalon");
            }
        }
        
        /// <summary>
        /// Returns the list of EcritureModeleEtalon from the inner service under the same retry and
        /// hook rules.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleEtalon>> ChargerListeModeleEcritureEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeModeleEcritureEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListeModeleEcritureEtalon(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureEtalon");
            }
        }
        
        /// <summary>
        /// Like its counterpart, passes the three change lists by reference in the order added,
        /// modified, deleted. An attempt retried after a failure sends the full set of changes
        /// again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModificationsModeleEcritureDescription(System.Guid dossierId, System.Collections.Generic.List<EcritureModeleDescription> modelesAjoutes, System.Collections.Generic.List<EcritureModeleDescription> modelesModifies, System.Collections.Generic.List<EcritureModeleDescription> modelesSupprimes) {
            this.BeforeCall("EnregistrerModificationsModeleEcritureDescription");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.EnregistrerModificationsModeleEcritureDescription(dossierId, modelesAjoutes, modelesModifies, modelesSupprimes);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModificationsModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// The four arguments reach the inner service in declaration order;
        /// tailleNumeroCompteDossier is not checked here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> PreparerUtilisationModeleEtalon(System.Guid dossierId, System.Guid exerciceId, EcritureModeleEtalon entiteEtalon, int tailleNumeroCompteDossier) {
            this.BeforeCall("PreparerUtilisationModeleEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.PreparerUtilisationModeleEtalon(dossierId, exerciceId, entiteEtalon, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("PreparerUtilisationModeleEtalon");
            }
        }
        
        /// <summary>
        /// Both nullable values, the Guid to replace and the returned Guid, cross this adapter
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> CreerModeleEcritureDepuisEtalon(System.Guid dossierId, System.Guid exerciceId, EcritureModeleEtalon entiteEtalon, System.Nullable<System.Guid> modeleDescIdARemplacer, int tailleNumeroCompteDossier) {
            this.BeforeCall("CreerModeleEcritureDepuisEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.CreerModeleEcritureDepuisEtalon(dossierId, exerciceId, entiteEtalon, modeleDescIdARemplacer, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("CreerModeleEcritureDepuisEtalon");
            }
        }
        
        /// <summary>
        /// The bool result is passed back inside its BusinessResult without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleEcritureEtalon(System.Guid dossierId) {
            this.BeforeCall("ExisteModeleEcritureEtalon");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ExisteModeleEcritureEtalon(dossierId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ExisteModeleEcritureEtalon");
            }
        }
        
        /// <summary>
        /// Forwards idDossier, modeleId and modeleCode in order; nothing here tests modeleCode for
        /// null or empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleEcritureDescription(System.Guid idDossier, System.Guid modeleId, string modeleCode) {
            this.BeforeCall("ExisteModeleEcritureDescription");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ExisteModeleEcritureDescription(idDossier, modeleId, modeleCode);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ExisteModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// The nullable domaineId reaches the inner service exactly as the caller gave it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModele> ChargerEcritureModele(System.Guid idDossier, System.Guid idDescription, System.Nullable<int> domaineId) {
            this.BeforeCall("ChargerEcritureModele");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerEcritureModele(idDossier, idDescription, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEcritureModele");
            }
        }
        
        /// <summary>
        /// lazy is forwarded without any branch in this adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescription(System.Guid dossierId, System.Guid modeleDescId, bool lazy) {
            this.BeforeCall("ChargerModeleEcritureDescription");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerModeleEcritureDescription(dossierId, modeleDescId, lazy);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// Keeps domaineId first, matching the interface. The two Guid arguments share a type, so
        /// only careful reading, not the compiler, keeps their order right.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionSuivantDomaine(int domaineId, System.Guid dossierId, System.Guid modeleDescId, bool lazy) {
            this.BeforeCall("ChargerModeleEcritureDescriptionSuivantDomaine");
            try {
                int i = 0;
                for (; (true != false); i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerModeleEcritureDescriptionSuivantDomaine(domaineId, dossierId, modeleDescId, lazy);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Final hook of the stub's last operation. As in every method of both adapters, it
                // runs once per call whatever the outcome of the attempts.
                this.AfterCall("ChargerModeleEcritureDescriptionSuivantDomaine");
            }
        }
    }
}

#pragma warning restore 1591
