/*
 * Client-side and bridging wrappers for two remote services: one that loads, checks and saves
 * accounting entry models for a dossier, and one that streams entry statistics. The two _Proxy
 * classes wrap each argument, with its declared type, in a SingleChannelCallParameter. They pass
 * these, the interface type and the operation name to CallMethod from SingleChannelProxyBase, then
 * cast the returned object. The two adapters forward each statistics call to InnerInterface, one
 * in each direction between IStatistiquesEcrituresStreamingService and its WCF-side counterpart.
 * Every operation runs BeforeCall once, then a retry loop that OnExceptionCall governs, then
 * AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    using System;
    using Lanlavik.ServiceModel;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    /// <summary>
    /// Proxy for IModeleEcritureService
    /// </summary>
    public class IModeleEcritureService_Proxy : SingleChannelProxyBase, IModeleEcritureService {
        
        /// <summary>
        /// The class holds no state of its own: the caller, service provider and client context go
        /// straight to SingleChannelProxyBase. CallMethod, BeforeCall, AfterCall and
        /// OnExceptionCall, used by every operation below, all come from that base.
        /// </summary>
        public IModeleEcritureService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// The server's answer is returned unchanged. The proxy does not inspect the BusinessResult
        /// or the list inside it, so an empty list, or an outcome the result itself reports,
        /// reaches the caller as it came back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModeleEcritureDescription(System.Guid idDossier) {
            // BeforeCall sits outside the retry loop, so it runs once per public call no matter
            // how many attempts follow. The finally block's AfterCall is its pair.
            this.BeforeCall("ChargerListeModeleEcritureDescription");
            try {
                // retryCount counts failed attempts: it is 0 when the first failure reaches
                // OnExceptionCall, 1 on the second, and so on. The loop has no limit of its own;
                // only a successful return or a false from OnExceptionCall ends it.
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The parameter object is built again on every attempt. It records the
                        // declared type System.Guid next to the value.
                        SingleChannelCallParameter idDossier_Parm = new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The operation is named by a string literal beside
                        // typeof(IModeleEcritureService), so the compiler will not catch a rename
                        // of the interface member here. The cast is inside the try, so an
                        // InvalidCastException from an unexpected return type also goes through
                        // OnExceptionCall.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerListeModeleEcritureDescription", idDossier_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        // Example: the first failure calls OnExceptionCall(exception, 0). If that
                        // returns true, the for-increment sets retryCount to 1 and the whole try
                        // body runs again, including the parameter wrapping.
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the same exception and keeps its original
                            // stack trace. The finally block still runs AfterCall before the
                            // exception leaves the method.
                            throw ;
                        }
                    }
                }
            }
            finally {
                // This runs exactly once per call, whether the call returned at once, returned
                // after retries, or threw.
                this.AfterCall("ChargerListeModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// The pattern matches ChargerListeModeleEcritureDescription; only the operation name sent
        /// to CallMethod differs. Any filtering of the models happens on the service side, and the
        /// proxy returns the list untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModelesAvecEcriture(System.Guid idDossier) {
            this.BeforeCall("ChargerListeModelesAvecEcriture");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter idDossier_Parm = new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerListeModelesAvecEcriture", idDossier_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        // Each operation restarts retryCount at 0, so one method's failures never
                        // count toward another's retries.
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModelesAvecEcriture");
            }
        }
        
        /// <summary>
        /// The argument is named dossierId here rather than idDossier. Only the value and its
        /// declared type go into the parameter object, so the local name has no effect on the call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ChargerListeModeleEcritureDescriptionEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeModeleEcritureDescriptionEtalon");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The operation name string, like the others, must name an
                        // IModeleEcritureService member spelled exactly this way, since nothing
                        // checks it at compile time.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>> ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleDescription>>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerListeModeleEcritureDescriptionEtalon", dossierId_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureDescriptionEtalon");
            }
        }
        
        /// <summary>
        /// Unlike the three list loaders above, this result holds EcritureModeleEtalon rather than
        /// EcritureModeleDescription. The cast on the CallMethod result uses the same generic type
        /// as the method's return type and has to stay in step with it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleEtalon>> ChargerListeModeleEcritureEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeModeleEcritureEtalon");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleEtalon>> ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureModeleEtalon>>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerListeModeleEcritureEtalon", dossierId_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            // An exception that OnExceptionCall declines leaves through here. No
                            // partial result is returned.
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeModeleEcritureEtalon");
            }
        }
        
        /// <summary>
        /// All three change lists go in a single call. The proxy does not check them for null, for
        /// emptiness, or for a model that appears in more than one list; each is wrapped exactly as
        /// the caller passed it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModificationsModeleEcritureDescription(System.Guid dossierId, System.Collections.Generic.List<EcritureModeleDescription> modelesAjoutes, System.Collections.Generic.List<EcritureModeleDescription> modelesModifies, System.Collections.Generic.List<EcritureModeleDescription> modelesSupprimes) {
            this.BeforeCall("EnregistrerModificationsModeleEcritureDescription");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Each list is wrapped with its declared type
                        // List<EcritureModeleDescription>, so the three parameters carry the same
                        // type and differ only by position.
                        SingleChannelCallParameter modelesAjoutes_Parm = new SingleChannelCallParameter(modelesAjoutes, typeof(System.Collections.Generic.List<EcritureModeleDescription>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter modelesModifies_Parm = new SingleChannelCallParameter(modelesModifies, typeof(System.Collections.Generic.List<EcritureModeleDescription>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter modelesSupprimes_Parm = new SingleChannelCallParameter(modelesSupprimes, typeof(System.Collections.Generic.List<EcritureModeleDescription>), SingleChannelCallParameterModifier.None);
                        // The arguments reach CallMethod in the method's own signature order:
                        // dossier, added, modified, deleted. Swapping two list arguments here
                        // would silently send models to the wrong category, because all three have
                        // the same type.
                        Lanlavik.Data.BusinessResult ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IModeleEcritureService), "EnregistrerModificationsModeleEcritureDescription", dossierId_Parm, modelesAjoutes_Parm, modelesModifies_Parm, modelesSupprimes_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModificationsModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// The int tailleNumeroCompteDossier is wrapped with typeof(int). Like every other
        /// argument, it is forwarded without any range check on the client side.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> PreparerUtilisationModeleEtalon(System.Guid dossierId, System.Guid exerciceId, EcritureModeleEtalon entiteEtalon, int tailleNumeroCompteDossier) {
            this.BeforeCall("PreparerUtilisationModeleEtalon");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter exerciceId_Parm = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter entiteEtalon_Parm = new SingleChannelCallParameter(entiteEtalon, typeof(EcritureModeleEtalon), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter tailleNumeroCompteDossier_Parm = new SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(int), SingleChannelCallParameterModifier.None);
                        // The typed BusinessResult<ResultatCreation> is obtained only by casting
                        // CallMethod's untyped return value. A different type coming back becomes
                        // an InvalidCastException inside the retry loop.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ret = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation>)(this.CallMethod(typeof(IModeleEcritureService), "PreparerUtilisationModeleEtalon", dossierId_Parm, exerciceId_Parm, entiteEtalon_Parm, tailleNumeroCompteDossier_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("PreparerUtilisationModeleEtalon");
            }
        }
        
        /// <summary>
        /// The arguments are those of PreparerUtilisationModeleEtalon, plus modeleDescIdARemplacer
        /// inserted before tailleNumeroCompteDossier. The proxy sends them in exactly that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> CreerModeleEcritureDepuisEtalon(System.Guid dossierId, System.Guid exerciceId, EcritureModeleEtalon entiteEtalon, System.Nullable<System.Guid> modeleDescIdARemplacer, int tailleNumeroCompteDossier) {
            this.BeforeCall("CreerModeleEcritureDepuisEtalon");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter exerciceId_Parm = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter entiteEtalon_Parm = new SingleChannelCallParameter(entiteEtalon, typeof(EcritureModeleEtalon), SingleChannelCallParameterModifier.None);
                        // The nullable Guid is wrapped with its declared type
                        // System.Nullable<System.Guid>, so the parameter still names a type when
                        // no value is given. The proxy treats null and a value alike.
                        SingleChannelCallParameter modeleDescIdARemplacer_Parm = new SingleChannelCallParameter(modeleDescIdARemplacer, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter tailleNumeroCompteDossier_Parm = new SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(int), SingleChannelCallParameterModifier.None);
                        // The result type BusinessResult<System.Nullable<System.Guid>> means the
                        // returned value may hold no Guid, and the caller must handle that case.
                        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ret = ((Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>>)(this.CallMethod(typeof(IModeleEcritureService), "CreerModeleEcritureDepuisEtalon", dossierId_Parm, exerciceId_Parm, entiteEtalon_Parm, modeleDescIdARemplacer_Parm, tailleNumeroCompteDossier_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerModeleEcritureDepuisEtalon");
            }
        }
        
        /// <summary>
        /// Only the dossier identifier is sent. The boolean comes back wrapped in a BusinessResult
        /// rather than as a bare bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleEcritureEtalon(System.Guid dossierId) {
            this.BeforeCall("ExisteModeleEcritureEtalon");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<bool> ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IModeleEcritureService), "ExisteModeleEcritureEtalon", dossierId_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteModeleEcritureEtalon");
            }
        }
        
        /// <summary>
        /// Three arguments are sent in signature order: dossier, model id, model code. The string
        /// modeleCode is wrapped as given, without trimming or a null check in the proxy.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteModeleEcritureDescription(System.Guid idDossier, System.Guid modeleId, string modeleCode) {
            this.BeforeCall("ExisteModeleEcritureDescription");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter idDossier_Parm = new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter modeleId_Parm = new SingleChannelCallParameter(modeleId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter modeleCode_Parm = new SingleChannelCallParameter(modeleCode, typeof(string), SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<bool> ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IModeleEcritureService), "ExisteModeleEcritureDescription", idDossier_Parm, modeleId_Parm, modeleCode_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        // Retries resend all three arguments with the same values, because the
                        // locals are not modified between attempts.
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// Here domaineId is nullable, while ChargerModeleEcritureDescriptionSuivantDomaine takes a
        /// plain int. The declared type given to each SingleChannelCallParameter follows each
        /// method's own signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModele> ChargerEcritureModele(System.Guid idDossier, System.Guid idDescription, System.Nullable<int> domaineId) {
            this.BeforeCall("ChargerEcritureModele");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter idDossier_Parm = new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idDescription_Parm = new SingleChannelCallParameter(idDescription, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The parameter records System.Nullable<int>, so a missing domain is sent
                        // as a typed empty value, not left out.
                        SingleChannelCallParameter domaineId_Parm = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<EcritureModele> ret = ((Lanlavik.Data.BusinessResult<EcritureModele>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerEcritureModele", idDossier_Parm, idDescription_Parm, domaineId_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEcritureModele");
            }
        }
        
        /// <summary>
        /// The bool lazy is sent as an ordinary argument with typeof(bool). The proxy attaches no
        /// meaning to it and loads nothing itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescription(System.Guid dossierId, System.Guid modeleDescId, bool lazy) {
            this.BeforeCall("ChargerModeleEcritureDescription");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter modeleDescId_Parm = new SingleChannelCallParameter(modeleDescId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter lazy_Parm = new SingleChannelCallParameter(lazy, typeof(bool), SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<EcritureModeleDescription> ret = ((Lanlavik.Data.BusinessResult<EcritureModeleDescription>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerModeleEcritureDescription", dossierId_Parm, modeleDescId_Parm, lazy_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerModeleEcritureDescription");
            }
        }
        
        /// <summary>
        /// domaineId comes first in this signature, before the dossier, and is sent in that
        /// position. A caller moving between this loader and ChargerModeleEcritureDescription must
        /// reorder its arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionSuivantDomaine(int domaineId, System.Guid dossierId, System.Guid modeleDescId, bool lazy) {
            this.BeforeCall("ChargerModeleEcritureDescriptionSuivantDomaine");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        SingleChannelCallParameter domaineId_Parm = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter dossierId_Parm = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter modeleDescId_Parm = new SingleChannelCallParameter(modeleDescId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter lazy_Parm = new SingleChannelCallParameter(lazy, typeof(bool), SingleChannelCallParameterModifier.None);
                        // The four parameters reach CallMethod in the order domain, dossier, model
                        // description, lazy, matching the signature above.
                        Lanlavik.Data.BusinessResult<EcritureModeleDescription> ret = ((Lanlavik.Data.BusinessResult<EcritureModeleDescription>)(this.CallMethod(typeof(IModeleEcritureService), "ChargerModeleEcritureDescriptionSuivantDomaine", domaineId_Parm, dossierId_Parm, modeleDescId_Parm, lazy_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerModeleEcritureDescriptionSuivantDomaine");
            }
        }
    }
    
    /// <summary>
    /// Wrapper for IStatistiquesEcrituresStreamingServiceDynamic_ForWCF
    /// </summary>
    public class StatistiquesEcrituresStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IStatistiquesEcrituresStreamingServiceDynamic_ForWCF>, IStatistiquesEcrituresStreamingService {
        
        /// <summary>
        /// The constructor takes an endpoint configuration name and a WCF configuration file path
        /// and passes them, with the context and provider, to ServiceProxyBase. No member of this
        /// class reads them itself.
        /// </summary>
        public StatistiquesEcrituresStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Méthode de téléchargement de toutes les statistiques des Dossiers
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerStatistiquesDossiers(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureStreamParameters parametre) {
            // Unlike the proxies, no parameter objects or CallMethod are used here. The call goes
            // straight to InnerInterface, inherited from
            // ServiceProxyBase<IStatistiquesEcrituresStreamingServiceDynamic_ForWCF>, with the
            // parameter object passed as is.
            this.BeforeCall("ChargerStatistiquesDossiers");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The StreamResponse is returned without being read, so consuming or
                        // disposing the stream is left to whoever called this method.
                        Lanlavik.ServiceModel.Streaming.StreamResponse ret = this.InnerInterface.ChargerStatistiquesDossiers(parametre);
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            // The same retry contract applies as in the proxies: only
                            // OnExceptionCall decides whether the inner call is attempted again.
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerStatistiquesDossiers");
            }
        }
        
        /// <summary>
        /// Méthode de téléchargement de toutes les statistiques d'exercices
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerStatistiquesExercice(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureExerciceStreamParameters parametre) {
            this.BeforeCall("ChargerStatistiquesExercice");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The forwarding is the same as ChargerStatistiquesDossiers but takes the
                        // exercice-level parameter type. Any exception thrown by the inner call
                        // goes through OnExceptionCall.
                        Lanlavik.ServiceModel.Streaming.StreamResponse ret = this.InnerInterface.ChargerStatistiquesExercice(parametre);
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerStatistiquesExercice");
            }
        }
    }
    
    /// <summary>
    /// Adapter for IStatistiquesEcrituresStreamingService
    /// </summary>
    public class StatistiquesEcrituresStreamingService_Adapter : StandardServiceStubBase<IStatistiquesEcrituresStreamingService>, IStatistiquesEcrituresStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// Méthode de téléchargement de toutes les statistiques des Dossiers
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerStatistiquesDossiers(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureStreamParameters parametre) {
            // This adapter runs the opposite way: it implements the WCF-side interface and
            // forwards to the IStatistiquesEcrituresStreamingService exposed as InnerInterface by
            // StandardServiceStubBase. It adds its own BeforeCall, retry and AfterCall wrapping.
            this.BeforeCall("ChargerStatistiquesDossiers");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // When this adapter and the other one are chained, each layer runs its own
                        // retry loop, so a failure may be retried at both levels.
                        Lanlavik.ServiceModel.Streaming.StreamResponse ret = this.InnerInterface.ChargerStatistiquesDossiers(parametre);
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerStatistiquesDossiers");
            }
        }
        
        /// <summary>
        /// Méthode de téléchargement de toutes les statistiques d'exercices
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerStatistiquesExercice(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureExerciceStreamParameters parametre) {
            this.BeforeCall("ChargerStatistiquesExercice");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The exercice parameters are handed to the inner service unchanged, and
                        // its StreamResponse is returned unread.
                        Lanlavik.ServiceModel.Streaming.StreamResponse ret = this.InnerInterface.ChargerStatistiquesExercice(parametre);
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs here even when the inner service threw and OnExceptionCall
                // declined a retry.
                this.AfterCall("ChargerStatistiquesExercice");
            }
        }
    }
    
    /// <summary>
    /// Proxy for IStatistiquesEcrituresStreamingService
    /// </summary>
    public class IStatistiquesEcrituresStreamingService_Proxy : SingleChannelProxyBase, IStatistiquesEcrituresStreamingService {
        
        /// <summary>
        /// As with the entry-model proxy, the caller, provider and context only feed
        /// SingleChannelProxyBase. The class keeps no fields of its own.
        /// </summary>
        public IStatistiquesEcrituresStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Méthode de téléchargement de toutes les statistiques des Dossiers
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerStatistiquesDossiers(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureStreamParameters parametre) {
            this.BeforeCall("ChargerStatistiquesDossiers");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The stream parameters are wrapped with their declared type
                        // StatistiquesEcritureStreamParameters and sent through CallMethod like
                        // the entry-model operations. This proxy does no streaming-specific
                        // handling.
                        SingleChannelCallParameter parametre_Parm = new SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureStreamParameters), SingleChannelCallParameterModifier.None);
                        // global:: resolves the namespace from the root, so a nested namespace
                        // also called Lanlavik inside the enclosing namespace cannot capture the
                        // name.
                        global::Lanlavik.ServiceModel.Streaming.StreamResponse ret = ((global::Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(IStatistiquesEcrituresStreamingService), "ChargerStatistiquesDossiers", parametre_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        // On a retry, the same parametre instance is wrapped again and sent once
                        // more.
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerStatistiquesDossiers");
            }
        }
        
        /// <summary>
        /// Méthode de téléchargement de toutes les statistiques d'exercices
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerStatistiquesExercice(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureExerciceStreamParameters parametre) {
            this.BeforeCall("ChargerStatistiquesExercice");
            try {
                int retryCount = 0;
                for (; true; retryCount = (retryCount + 1)) {
                    try {
                        // The exercice operation wraps
                        // StatistiquesEcritureExerciceStreamParameters, the only difference from
                        // the dossier operation apart from the operation name.
                        SingleChannelCallParameter parametre_Parm = new SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.StatistiquesEcritureExerciceStreamParameters), SingleChannelCallParameterModifier.None);
                        // The StreamResponse is cast from CallMethod's untyped return value and
                        // passed back without being read.
                        global::Lanlavik.ServiceModel.Streaming.StreamResponse ret = ((global::Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(IStatistiquesEcrituresStreamingService), "ChargerStatistiquesExercice", parametre_Parm)));
                        return ret;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                // AfterCall closes the BeforeCall made at the start, once per call, after the last
                // attempt.
                this.AfterCall("ChargerStatistiquesExercice");
            }
        }
    }
}
