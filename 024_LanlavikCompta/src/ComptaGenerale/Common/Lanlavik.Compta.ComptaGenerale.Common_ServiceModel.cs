/*
 * Client-side call plumbing for several accounting services, in up to three shapes per service.
 * Each *_Adapter deriving from StandardServiceStubBase serves a *Dynamic_ForWCF contract by
 * forwarding to an inner plain service interface. Each *Dynamic_ForWCF_Adapter deriving from
 * ServiceProxyBase does the reverse: it exposes the plain interface over an inner ForWCF contract.
 * Each *_Proxy wraps the arguments in SingleChannelCallParameter objects and invokes the operation
 * by name through CallMethod, casting the untyped result back. Every method uses the same frame:
 * BeforeCall with a label, a loop that retries while OnExceptionCall allows it, and AfterCall in a
 * finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common {
    using System;
    
    
    /// <summary>
    /// Serves the ICParacServiceDynamic_ForWCF contract by passing each call to InnerInterface, an
    /// ICParacService that StandardServiceStubBase supplies. Arguments and results pass through
    /// unchanged; the class adds only the call hooks and the retry loop.
    /// </summary>
    public class CParacService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICParacService>, ICParacServiceDynamic_ForWCF {
        
        /// <summary>
        /// BeforeCall runs once before the first attempt and AfterCall once after the last one, so
        /// the hooks see one logical call however many attempts the loop makes.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> ChargerCparac() {
            this.BeforeCall("ChargerCparac");
            // Counts the failures that were retried. It is 0 when the first failure reaches
            // OnExceptionCall, so the base class can use it to decide when to stop.
            int i = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> value;
            try {
                // The loop ends only through break after value is set, or through a rethrow. That
                // is why value is always assigned when the return is reached.
                for (; ; ) {
                    try {
                        value = this.InnerInterface.ChargerCparac();
                        break;
                    }
                    catch (System.Exception exception) {
                        // A true result means try again. For example, the first call throws,
                        // OnExceptionCall(e, 0) returns true and i becomes 1; the second call
                        // throws, OnExceptionCall(e, 1) returns false, and the exception leaves
                        // the method.
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            // A bare throw keeps the original stack trace of the inner failure,
                            // unlike throw exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs exactly once per call, whether the method returns or rethrows, and only
                // after the final attempt.
                this.AfterCall("ChargerCparac");
            }
            return value;
        }
        
        /// <summary>
        /// Same frame as ChargerCparac. code goes unchanged to every attempt, and nothing here
        /// checks it for null or empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code) {
            this.BeforeCall("ChargerEnregistrementCparacParCode");
            int i = 0;
            Lanlavik.Data.BusinessResult<CParac> value;
            try {
                for (; ; ) {
                    try {
                        value = this.InnerInterface.ChargerEnregistrementCparacParCode(code);
                        break;
                    }
                    catch (System.Exception exception) {
                        // A failed lookup is retried with the same code for as long as
                        // OnExceptionCall returns true.
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The label matches the one given to BeforeCall, so each hook pair describes the
                // same operation.
                this.AfterCall("ChargerEnregistrementCparacParCode");
            }
            return value;
        }
        
        /// <summary>
        /// listeCodes is passed as the same List reference on every attempt, so any change the
        /// inner service makes to that list is seen by the caller and by any later attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> ChargerListeCparac(System.Collections.Generic.List<string> listeCodes) {
            this.BeforeCall("ChargerListeCparac");
            int i = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> value;
            try {
                for (; ; ) {
                    try {
                        // On a retry the whole list is sent again, not just the codes that were
                        // not yet handled.
                        value = this.InnerInterface.ChargerListeCparac(listeCodes);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCparac");
            }
            return value;
        }
        
        /// <summary>
        /// Saves the given records through the inner service and returns the non-generic
        /// BusinessResult, with no payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCparac(System.Collections.Generic.List<CParac> listeParac) {
            this.BeforeCall("EnregistrerListeCparac");
            int i = 0;
            Lanlavik.Data.BusinessResult value;
            try {
                for (; ; ) {
                    try {
                        // A retry sends the same list again in full.
                        value = this.InnerInterface.EnregistrerListeCparac(listeParac);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall still runs when the save finally fails, before the exception reaches
                // the caller.
                this.AfterCall("EnregistrerListeCparac");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Implements ICParacService over a SingleChannelCaller. Each argument is wrapped with its
    /// declared type and an In/Out modifier, the operation is invoked by name through CallMethod,
    /// and the object it returns is cast to the interface's return type.
    /// </summary>
    public class ICParacService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICParacService {
        
        /// <summary>
        /// All three collaborators go straight to SingleChannelProxyBase; the proxy keeps no fields
        /// of its own.
        /// </summary>
        public ICParacService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> ChargerCparac() {
            // The hooks receive the label ChargerCparac, but the operation sent through CallMethod
            // is named ChargerCparacTotal. Hook output and the remote operation name therefore
            // differ for this method.
            this.BeforeCall("ChargerCparac");
            int i = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> value;
            try {
                for (; ; ) {
                    try {
                        // No parameters are passed. The cast is inside the try, so a result of the
                        // wrong type raises an InvalidCastException that goes through
                        // OnExceptionCall like any other failure.
                        value = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>>)(this.CallMethod(typeof(ICParacService), "ChargerCparacTotal")));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCparac");
            }
            return value;
        }
        
        /// <summary>
        /// Sent under the operation name ChargerCparacSeul, with a single In parameter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code) {
            this.BeforeCall("ChargerEnregistrementCparacParCode");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.Data.BusinessResult<CParac> value;
            try {
                for (; ; ) {
                    try {
                        // The parameter object is rebuilt on each attempt from the unchanged code.
                        // The explicit typeof(string) supplies the declared type even when code is
                        // null, since a null value has no runtime type.
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(code, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // A null result casts to null without error; only a result of another type
                        // fails the cast.
                        value = ((Lanlavik.Data.BusinessResult<CParac>)(this.CallMethod(typeof(ICParacService), "ChargerCparacSeul", parametre0)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall uses the interface method name, not ChargerCparacSeul.
                this.AfterCall("ChargerEnregistrementCparacParCode");
            }
            return value;
        }
        
        /// <summary>
        /// Sent under the operation name ChargerCparacListe.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> ChargerListeCparac(System.Collections.Generic.List<string> listeCodes) {
            this.BeforeCall("ChargerListeCparac");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>> value;
            try {
                for (; ; ) {
                    try {
                        // typeof(List<string>) is given explicitly, so the slot's type is known
                        // whether or not listeCodes is null.
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodes, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        value = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CParac>>)(this.CallMethod(typeof(ICParacService), "ChargerCparacListe", parametre0)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCparac");
            }
            return value;
        }
        
        /// <summary>
        /// Unlike the three load methods, the name sent through CallMethod is the same as the
        /// interface method, EnregistrerListeCparac.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCparac(System.Collections.Generic.List<CParac> listeParac) {
            this.BeforeCall("EnregistrerListeCparac");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.Data.BusinessResult value;
            try {
                for (; ; ) {
                    try {
                        // The list is wrapped again on each attempt, so a retry sends its contents
                        // as they are at that moment.
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParac, typeof(System.Collections.Generic.List<CParac>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        value = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICParacService), "EnregistrerListeCparac", parametre0)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeCparac");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Exposes IEchangeService while sending each call to InnerInterface, an
    /// IEchangeServiceDynamic_ForWCF held by ServiceProxyBase. The base receives the endpoint name,
    /// the configuration file, the client context and the service provider from the constructor.
    /// </summary>
    public class EchangeServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEchangeServiceDynamic_ForWCF>, IEchangeService {
        
        /// <summary>
        /// Hands all four arguments to ServiceProxyBase unchanged and does nothing else.
        /// </summary>
        public EchangeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Returns a string and reports a BusinessResult through br. The inner call assigns br
        /// itself. If every attempt fails, the method exits by throwing, so the caller never reads
        /// br from a failed call.
        /// </summary>
        public virtual string ObtenirVisasModules(System.Guid dossierId, System.DateTime dateFinExercice, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ObtenirVisasModules");
            int i = 0;
            string value;
            try {
                for (; ; ) {
                    try {
                        // Each attempt may assign br again; the caller keeps what the successful
                        // attempt wrote.
                        value = this.InnerInterface.ObtenirVisasModules(dossierId, dateFinExercice, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after br and value are set on success, or after the last failure is
                // rethrown.
                this.AfterCall("ObtenirVisasModules");
            }
            return value;
        }
        
        /// <summary>
        /// Like ObtenirVisasModules, but with a start date as well as an end date. Nothing here
        /// checks that dateDebutExercice is not after dateFinExercice.
        /// </summary>
        public virtual string ObtenirVisasEntite(System.Guid dossierId, System.DateTime dateDebutExercice, System.DateTime dateFinExercice, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ObtenirVisasEntite");
            int i = 0;
            string value;
            try {
                for (; ; ) {
                    try {
                        // All three inputs are the same on every attempt; only br can change
                        // between attempts.
                        value = this.InnerInterface.ObtenirVisasEntite(dossierId, dateDebutExercice, dateFinExercice, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirVisasEntite");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Counterpart of EchangeServiceDynamic_ForWCF_Adapter. It serves IEchangeServiceDynamic_ForWCF
    /// and forwards to an inner IEchangeService, so together the two classes convert in both
    /// directions between the same pair of contracts.
    /// </summary>
    public class EchangeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEchangeService>, IEchangeServiceDynamic_ForWCF {
        
        /// <summary>
        /// Pure pass-through of the three values and the out BusinessResult, wrapped in the hooks
        /// and the retry loop.
        /// </summary>
        public virtual string ObtenirVisasModules(System.Guid dossierId, System.DateTime dateFinExercice, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ObtenirVisasModules");
            int i = 0;
            string value;
            try {
                for (; ; ) {
                    try {
                        // br is assigned by the inner call, which satisfies the C# rule that an
                        // out parameter is set before a normal return.
                        value = this.InnerInterface.ObtenirVisasModules(dossierId, dateFinExercice, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirVisasModules");
            }
            return value;
        }
        
        /// <summary>
        /// Same pass-through shape as ObtenirVisasModules, with the extra start date forwarded in
        /// position.
        /// </summary>
        public virtual string ObtenirVisasEntite(System.Guid dossierId, System.DateTime dateDebutExercice, System.DateTime dateFinExercice, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ObtenirVisasEntite");
            int i = 0;
            string value;
            try {
                for (; ; ) {
                    try {
                        // The dates are forwarded in the same order they were received: start,
                        // then end.
                        value = this.InnerInterface.ObtenirVisasEntite(dossierId, dateDebutExercice, dateFinExercice, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirVisasEntite");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Implements IEchangeService over a SingleChannelCaller. Both operations go through CallMethod
    /// under their own method names, and the out BusinessResult is copied back from its parameter
    /// object after the call.
    /// </summary>
    public class IEchangeService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IEchangeService {
        
        public IEchangeService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends two In values and one Out slot, then rebuilds the out BusinessResult and the
        /// string from what the call left behind.
        /// </summary>
        public virtual string ObtenirVisasModules(System.Guid dossierId, System.DateTime dateFinExercice, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ObtenirVisasModules");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
            string value;
            try {
                for (; ; ) {
                    try {
                        // C# does not allow an out parameter to be read before it is assigned, so
                        // br is set to null before being wrapped. Because this happens at the
                        // start of every attempt, each attempt begins with br cleared.
                        br = null;
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinExercice, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The Out modifier marks this slot as one the call fills in; the null
                        // placed in it only gives the slot an initial value.
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The raw return value stays untyped until br has been read back.
                        object valeurRetourBrute = this.CallMethod(typeof(IEchangeService), "ObtenirVisasModules", parametre0, parametre1, parametre2);
                        // br is read from the parameter object before the string cast, so br is
                        // already set if that cast then fails and the loop moves on to
                        // OnExceptionCall.
                        br = ((Lanlavik.Data.BusinessResult)(parametre2.Value));
                        // A null result casts to a null string; a non-string result raises
                        // InvalidCastException inside the try.
                        value = ((string)(valeurRetourBrute));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirVisasModules");
            }
            return value;
        }
        
        /// <summary>
        /// Same scheme with four slots: three In values followed by the Out result.
        /// </summary>
        public virtual string ObtenirVisasEntite(System.Guid dossierId, System.DateTime dateDebutExercice, System.DateTime dateFinExercice, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ObtenirVisasEntite");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre3;
            string value;
            try {
                for (; ; ) {
                    try {
                        // Cleared for the same reason as in ObtenirVisasModules: the out parameter
                        // must be assigned before it can be wrapped.
                        br = null;
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebutExercice, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinExercice, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The Out slot comes last, matching the position of br among the method's
                        // parameters; parametre3 is the one read back below.
                        parametre3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object valeurRetourBrute = this.CallMethod(typeof(IEchangeService), "ObtenirVisasEntite", parametre0, parametre1, parametre2, parametre3);
                        // Copied back before the return value is cast, as in ObtenirVisasModules.
                        br = ((Lanlavik.Data.BusinessResult)(parametre3.Value));
                        value = ((string)(valeurRetourBrute));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirVisasEntite");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Exposes ICompteGeneralService and forwards its single operation to an
    /// ICompteGeneralServiceDynamic_ForWCF held by ServiceProxyBase.
    /// </summary>
    public class CompteGeneralServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICompteGeneralServiceDynamic_ForWCF>, ICompteGeneralService {
        
        /// <summary>
        /// Passes the endpoint configuration name, the WCF configuration file, the context and the
        /// service provider to ServiceProxyBase unchanged.
        /// </summary>
        public CompteGeneralServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// businessResult is passed by reference here, not as an out parameter. It is passed on
        /// every attempt, and the service's changes to it come back to the caller.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> RecupererIdComptesDepuisNumerosComptesSansConnexion(System.Collections.Generic.HashSet<string> numerosComptes, System.Guid dossierId, int idDomaine, ref Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("RecupererIdComptesDepuisNumerosComptesSansConnexion");
            int i = 0;
            // Keys are strings taken from the account numbers and values are Guids, one entry per
            // key, as Dictionary requires.
            System.Collections.Generic.Dictionary<string, System.Guid> value;
            try {
                for (; ; ) {
                    try {
                        // Because businessResult is ref, any value the inner call assigns before
                        // throwing stays in place and is what the next attempt receives.
                        value = this.InnerInterface.RecupererIdComptesDepuisNumerosComptesSansConnexion(numerosComptes, dossierId, idDomaine, ref businessResult);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once, after the dictionary and businessResult have their final values or
                // after the last failure is rethrown.
                this.AfterCall("RecupererIdComptesDepuisNumerosComptesSansConnexion");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Serves ICompteGeneralServiceDynamic_ForWCF by forwarding to an inner ICompteGeneralService.
    /// It is the mirror of CompteGeneralServiceDynamic_ForWCF_Adapter.
    /// </summary>
    public class CompteGeneralService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICompteGeneralService>, ICompteGeneralServiceDynamic_ForWCF {
        
        /// <summary>
        /// numerosComptes is a HashSet, so it cannot hold the same number twice. The set itself is
        /// passed as the same reference on every attempt.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> RecupererIdComptesDepuisNumerosComptesSansConnexion(System.Collections.Generic.HashSet<string> numerosComptes, System.Guid dossierId, int idDomaine, ref Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("RecupererIdComptesDepuisNumerosComptesSansConnexion");
            int i = 0;
            System.Collections.Generic.Dictionary<string, System.Guid> value;
            try {
                for (; ; ) {
                    try {
                        // The ref is passed straight through, so the inner service writes directly
                        // into the caller's variable.
                        value = this.InnerInterface.RecupererIdComptesDepuisNumerosComptesSansConnexion(numerosComptes, dossierId, idDomaine, ref businessResult);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecupererIdComptesDepuisNumerosComptesSansConnexion");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Implements ICompteGeneralService over a SingleChannelCaller. Its one operation goes through
    /// CallMethod under its own name, and businessResult is copied back from its parameter object
    /// after the call.
    /// </summary>
    public class ICompteGeneralService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICompteGeneralService {
        
        public ICompteGeneralService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Wraps four arguments, sends them, casts the dictionary result and then refreshes
        /// businessResult from its slot.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> RecupererIdComptesDepuisNumerosComptesSansConnexion(System.Collections.Generic.HashSet<string> numerosComptes, System.Guid dossierId, int idDomaine, ref Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("RecupererIdComptesDepuisNumerosComptesSansConnexion");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre3;
            System.Collections.Generic.Dictionary<string, System.Guid> value;
            try {
                for (; ; ) {
                    try {
                        // Each argument is wrapped again on every attempt. Because businessResult
                        // is replaced only after a call succeeds, a retry sends the value the
                        // caller passed in.
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(numerosComptes, typeof(System.Collections.Generic.HashSet<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // idDomaine is sent as an int with no range check here; zero or a negative
                        // value goes out as given.
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDomaine, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Sent with the In modifier, unlike the out br of other operations, and
                        // read back into businessResult after the call.
                        parametre3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The dictionary is cast before businessResult is read back, so if the
                        // cast fails, businessResult keeps the value that was sent.
                        value = ((System.Collections.Generic.Dictionary<string, System.Guid>)(this.CallMethod(typeof(ICompteGeneralService), "RecupererIdComptesDepuisNumerosComptesSansConnexion", parametre0, parametre1, parametre2, parametre3)));
                        // The caller's variable takes whatever the slot holds after the call, null
                        // included.
                        businessResult = ((Lanlavik.Data.BusinessResult)(parametre3.Value));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecupererIdComptesDepuisNumerosComptesSansConnexion");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Exposes IOrganismePreteurService and forwards ChargerListe to an
    /// IOrganismePreteurServiceDynamic_ForWCF held by ServiceProxyBase.
    /// </summary>
    public class OrganismePreteurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IOrganismePreteurServiceDynamic_ForWCF>, IOrganismePreteurService {
        
        /// <summary>
        /// The four configuration and context arguments go to ServiceProxyBase unchanged.
        /// </summary>
        public OrganismePreteurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// origine is nullable. A null value is forwarded as it is; no default origin is
        /// substituted here.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe> ChargerListe(System.Guid dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumOrganismePreteurOrigine> origine, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListe");
            int i = 0;
            System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe> value;
            try {
                for (; ; ) {
                    try {
                        // br is assigned by the inner call; the list and br both come from the
                        // successful attempt.
                        value = this.InnerInterface.ChargerListe(dossierId, origine, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListe");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Serves IOrganismePreteurServiceDynamic_ForWCF by forwarding to an inner
    /// IOrganismePreteurService. It is the mirror of the adapter above.
    /// </summary>
    public class OrganismePreteurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IOrganismePreteurService>, IOrganismePreteurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards dossierId, the optional origine and the out BusinessResult unchanged, inside
        /// the hook and retry frame.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe> ChargerListe(System.Guid dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumOrganismePreteurOrigine> origine, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListe");
            int i = 0;
            System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe> value;
            try {
                for (; ; ) {
                    try {
                        value = this.InnerInterface.ChargerListe(dossierId, origine, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListe");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Implements IOrganismePreteurService over a SingleChannelCaller, sending ChargerListe through
    /// CallMethod and copying the out BusinessResult back afterwards.
    /// </summary>
    public class IOrganismePreteurService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IOrganismePreteurService {
        
        /// <summary>
        /// All three collaborators go to SingleChannelProxyBase; the proxy adds no state.
        /// </summary>
        public IOrganismePreteurService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe> ChargerListe(System.Guid dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumOrganismePreteurOrigine> origine, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListe");
            int i = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
            Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
            System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe> value;
            try {
                for (; ; ) {
                    try {
                        // Cleared first so the out parameter can be wrapped; it is also reset at
                        // the start of each retry.
                        br = null;
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The slot is typed as Nullable of the enum. A null origine is boxed as a
                        // null reference, so the explicit type is the only place its declared type
                        // is recorded.
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(origine, typeof(System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumOrganismePreteurOrigine>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object valeurRetourBrute = this.CallMethod(typeof(IOrganismePreteurService), "ChargerListe", parametre0, parametre1, parametre2);
                        // br is read before the list cast, so it is set even if that cast fails.
                        br = ((Lanlavik.Data.BusinessResult)(parametre2.Value));
                        value = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.OrganismePreteurPourListe>)(valeurRetourBrute));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListe");
            }
            return value;
        }
    }
    
    /// <summary>
    /// Serves IGroupeServiceDynamic_ForWCF by forwarding to an inner IGroupeService, with the same
    /// shape as OrganismePreteurService_Adapter but for the group list.
    /// </summary>
    public class GroupeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IGroupeService>, IGroupeServiceDynamic_ForWCF {
        
        /// <summary>
        /// dossierId, the nullable origine and the out BusinessResult pass through unchanged; a
        /// null origine reaches the inner service as null.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.GroupePourListe> ChargerListe(System.Guid dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumGroupeOrigine> origine, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListe");
            int i = 0;
            System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.GroupePourListe> value;
            try {
                for (; ; ) {
                    try {
                        // The inner call assigns br; if every attempt throws, the method exits by
                        // throwing and the caller never receives a br.
                        value = this.InnerInterface.ChargerListe(dossierId, origine, out br);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per call under the label ChargerListe, after the last attempt.
                this.AfterCall("ChargerListe");
            }
            return value;
        }
    }
}
