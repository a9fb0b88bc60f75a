/*
 * Routes every operation of the provider-exchange service through generated adapters that wrap
 * each call in the same hook-and-retry envelope. The two classes mirror each other. One sits on a
 * ServiceProxyBase over the WCF-facing contract and exposes the plain service contract. The other
 * sits on a StandardServiceStubBase over the plain contract and exposes the WCF-facing one. In
 * every method, BeforeCall runs with the operation name, then the matching InnerInterface member
 * is invoked in a loop that OnExceptionCall decides to repeat or abandon, and AfterCall runs with
 * the same name; arguments and results are handed through as given.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages {
    /// <summary>
    /// Callers see IEchangePrestService, while each call is delegated to InnerInterface, whose type
    /// comes from the base class's generic argument, IEchangePrestServiceDynamic_ForWCF. The class
    /// declares no fields, so anything kept between calls lives in ServiceProxyBase. Every method
    /// is virtual, so a subclass can replace the envelope for one operation without touching the
    /// others.
    /// </summary>
    public class EchangePrestServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// All four arguments go straight to the base constructor, which is where the endpoint
        /// name, the WCF configuration file, the client context and the service provider are used;
        /// this class keeps none of them itself.
        /// </summary>
        public EchangePrestServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Sends in the V13 format. A worked trace of the envelope: the inner call throws twice and
        /// OnExceptionCall answers true for retryCount 0 and then 1. The third attempt then runs
        /// with retryCount at 2 and succeeds. Its result is returned, and BeforeCall and AfterCall
        /// have each run exactly once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatV13EchangePrest contexte, System.Guid identifiantTraitement) {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall happens for this invocation.
            this.BeforeCall("EnvoyerEchangePrestataireFormatV13");
            // retryCount holds the number of failures already accepted for retry, so the first
            // failure is reported to OnExceptionCall with 0.
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                // The condition is always true, so the loop ends only through the break after a
                // successful call or through the rethrow. How many attempts happen therefore rests
                // entirely with OnExceptionCall.
                for (; (true == true); ) {
                    try {
                        // _returnValue is assigned only here, and the break follows immediately.
                        // The compiler accepts the final return because no path reaches it without
                        // a successful inner call.
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireFormatV13(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        // Any exception type reaches OnExceptionCall, including errors raised
                        // deliberately by the service, and its boolean answer is the only retry
                        // decision. True repeats the call with the same arguments; false ends the
                        // call.
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // A bare throw rethrows the original exception with its stack trace,
                            // so the caller sees what the inner call raised rather than a wrapper.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Because it is in finally, AfterCall runs exactly once per public call: after a
                // first-try success, after success following retries, or while the rethrown
                // exception propagates.
                this.AfterCall("EnvoyerEchangePrestataireFormatV13");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Same envelope as the V13 send, for the COFTW format. Its context type,
        /// ContexteSQLVersFichierFormatCOFTWEchangePrest, differs from the V13 one, so the two
        /// sends cannot be swapped by passing the other context.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            // The literal passed here must match the one given to AfterCall below. Renaming the
            // method does not update these strings, because they are written out rather than taken
            // with nameof.
            this.BeforeCall("EnvoyerEchangePrestataireFormatCOFTW");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireFormatCOFTW(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        // Nothing is undone between attempts. A retry repeats the inner call with
                        // the same contexte and identifiantTraitement, whatever the failed attempt
                        // already did.
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireFormatCOFTW");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The Demat send takes the same COFTW context type and returns the same result type as the
        /// COFTW send. Only the inner operation invoked, and the name given to the hooks, differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireDemat");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        // Delegates to the Demat member of the inner interface, not the COFTW one,
                        // even though the arguments are of the same types.
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireDemat(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireDemat");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Receives in the V13 format. Its context, ContexteFichierFormatV13VersSQLEchangePrest, is
        /// the file-to-SQL counterpart of the V13 send context. The result type,
        /// ParametreRetourEchangePrest, is the one the sends use.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> RecevoirEchangePrestataireFormatV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatV13VersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireFormatV13");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.RecevoirEchangePrestataireFormatV13(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireFormatV13");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The COFTW receive returns ParametreRetourEchangePrestCOFTW, not the
        /// ParametreRetourEchangePrest shared by the sends and the V13 receive. Code that handles
        /// results from several exchange operations must account for the two result types.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireFormatCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireFormatCOFTW");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.RecevoirEchangePrestataireFormatCOFTW(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireFormatCOFTW");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The Demat receive shares both the COFTW receive's context type and its
        /// ParametreRetourEchangePrestCOFTW result. The two differ only in the inner member called.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireDemat");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.RecevoirEchangePrestataireDemat(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireDemat");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// dossierId, filtre and the two boolean flags are forwarded unchanged. The adapter does
        /// not check whether either flag is set, so a call with both false still reaches the inner
        /// service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId> ChargerListeMvtIdLettrePointe(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest filtre, bool estEnvoiLettrageCoche, bool estEnvoiPointageCoche) {
            this.BeforeCall("ChargerListeMvtIdLettrePointe");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ChargerListeMvtIdLettrePointe(dossierId, filtre, estEnvoiLettrageCoche, estEnvoiPointageCoche);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeMvtIdLettrePointe");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the caller gets an outcome but no payload.
        /// The preference object and dossierId are forwarded as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale preference) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnregistrerPreferenceValeur(dossierId, preference);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Loads the exchange settings for one dossier. This is the read side of
        /// EnregistrerParametresEchangePrest, and the result carries the ParametresEchangePrest
        /// type that that method accepts.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest> ChargerParametresEchangePrest(System.Guid dossierId) {
            this.BeforeCall("ChargerParametresEchangePrest");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ChargerParametresEchangePrest(dossierId);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParametresEchangePrest");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Saving takes only the settings object, with no separate dossierId. Any dossier
        /// identification must therefore travel inside parametresEchangePrest.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametresEchangePrest(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest parametresEchangePrest) {
            this.BeforeCall("EnregistrerParametresEchangePrest");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnregistrerParametresEchangePrest(parametresEchangePrest);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerParametresEchangePrest");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The consolidation send reuses the COFTW send context and result types. It passes through
        /// the same retry envelope as the other sends.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireConsolidation");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireConsolidation(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireConsolidation");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The same list instance and the same working-directory string are handed to every
        /// attempt. The result type, InfosClassementDocument, differs from those of the exchange
        /// operations.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument> ClasserDocument(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.ParamDocumentGed parametrageGed, string repertoireTravail, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocumentAClasser) {
            this.BeforeCall("ClasserDocument");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ClasserDocument(dossierId, parametrageGed, repertoireTravail, listeDocumentAClasser);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ClasserDocument");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Keyed by entrepriseId, not by the dossierId used by the other single-key operations. The
        /// answer comes wrapped in BusinessResult&lt;bool&gt; rather than as a bare bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDoublonCompteBancaire(System.Guid entrepriseId) {
            this.BeforeCall("ExisteDoublonCompteBancaire");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<bool> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        // As in every method, a true answer from OnExceptionCall leads back to
                        // this call with the unchanged entrepriseId.
                        _returnValue = this.InnerInterface.ExisteDoublonCompteBancaire(entrepriseId);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteDoublonCompteBancaire");
            }
            return _returnValue;
        }
    }
    
    /// <summary>
    /// Works in the opposite direction to the proxy above. It implements
    /// IEchangePrestServiceDynamic_ForWCF and forwards each call to InnerInterface, which
    /// StandardServiceStubBase types as IEchangePrestService. It declares no constructor, so only
    /// the compiler-provided parameterless one exists, and how InnerInterface gets its target is
    /// left to the base class. Each method reproduces the proxy's envelope exactly.
    /// </summary>
    public class EchangePrestService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestService>, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestServiceDynamic_ForWCF {
        
        /// <summary>
        /// Operation for operation, the signatures match the proxy's. A value returned here passes
        /// unchanged back to a proxy call of the same name when the two are chained.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatV13EchangePrest contexte, System.Guid identifiantTraitement) {
            // Hook names here are the same literals the proxy uses, so BeforeCall and AfterCall
            // receive identical operation names on both sides of the contract.
            this.BeforeCall("EnvoyerEchangePrestataireFormatV13");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    // Loop semantics match the proxy: only a successful call or a false answer
                    // from OnExceptionCall leaves it, and each true answer adds one to retryCount
                    // before the next attempt.
                    try {
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireFormatV13(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // Rethrowing preserves the original exception, so whatever the wrapped
                            // service raised is what the surrounding base class or host sees.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per incoming call whatever the outcome, after any retries, mirroring
                // the proxy's finally block.
                this.AfterCall("EnvoyerEchangePrestataireFormatV13");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// COFTW send. It forwards the COFTW context and the processing identifier unchanged to the
        /// plain service contract.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireFormatCOFTW");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireFormatCOFTW(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            // Each accepted failure raises retryCount by one. A call that succeeds
                            // on the fourth attempt has therefore been preceded by OnExceptionCall
                            // answers of true for 0, 1 and 2.
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireFormatCOFTW");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The Demat send again takes ContexteSQLVersFichierFormatCOFTWEchangePrest, keeping this
        /// contract in step with the proxy's signature for the same operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireDemat");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireDemat(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireDemat");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The V13 receive forwards the file-to-SQL V13 context. The result keeps the common
        /// ParametreRetourEchangePrest type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> RecevoirEchangePrestataireFormatV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatV13VersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireFormatV13");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.RecevoirEchangePrestataireFormatV13(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireFormatV13");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The COFTW receive keeps the ParametreRetourEchangePrestCOFTW result on this side as
        /// well, so both adapters agree on the return type for the operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireFormatCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireFormatCOFTW");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.RecevoirEchangePrestataireFormatCOFTW(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireFormatCOFTW");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The Demat receive shares the COFTW receive's context and result types here, exactly as
        /// in the proxy.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireDemat");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.RecevoirEchangePrestataireDemat(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireDemat");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The filter and both flags reach the plain service contract exactly as the WCF-facing
        /// caller supplied them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId> ChargerListeMvtIdLettrePointe(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest filtre, bool estEnvoiLettrageCoche, bool estEnvoiPointageCoche) {
            this.BeforeCall("ChargerListeMvtIdLettrePointe");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ChargerListeMvtIdLettrePointe(dossierId, filtre, estEnvoiLettrageCoche, estEnvoiPointageCoche);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeMvtIdLettrePointe");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Non-generic result: only success or failure information flows back through this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale preference) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnregistrerPreferenceValeur(dossierId, preference);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Load side of the settings pair, keyed by dossierId. The next method saves what this one
        /// returns.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest> ChargerParametresEchangePrest(System.Guid dossierId) {
            this.BeforeCall("ChargerParametresEchangePrest");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ChargerParametresEchangePrest(dossierId);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParametresEchangePrest");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Save side of the settings pair, taking the whole settings object as its only argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametresEchangePrest(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest parametresEchangePrest) {
            this.BeforeCall("EnregistrerParametresEchangePrest");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnregistrerParametresEchangePrest(parametresEchangePrest);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerParametresEchangePrest");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Consolidation send with the COFTW context. It is wrapped like the others, so an inner
        /// failure is retried or rethrown according to OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireConsolidation");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.EnvoyerEchangePrestataireConsolidation(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireConsolidation");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Forwards the dossier, the document settings, the working directory and the same list
        /// instance to each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument> ClasserDocument(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.ParamDocumentGed parametrageGed, string repertoireTravail, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocumentAClasser) {
            this.BeforeCall("ClasserDocument");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ClasserDocument(dossierId, parametrageGed, repertoireTravail, listeDocumentAClasser);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ClasserDocument");
            }
            return _returnValue;
        }
        
        /// <summary>
        /// The duplicate-bank-account check is keyed by entrepriseId. Its
        /// BusinessResult&lt;bool&gt; is returned as received from the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDoublonCompteBancaire(System.Guid entrepriseId) {
            this.BeforeCall("ExisteDoublonCompteBancaire");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<bool> _returnValue;
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        _returnValue = this.InnerInterface.ExisteDoublonCompteBancaire(entrepriseId);
                        break;
                    }
                    catch (System.Exception externalException) {
                        if (this.OnExceptionCall(externalException, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteDoublonCompteBancaire");
            }
            // Reached only after the break that follows a successful inner call, so the value
            // returned is always the last attempt's result.
            return _returnValue;
        }
    }
}
