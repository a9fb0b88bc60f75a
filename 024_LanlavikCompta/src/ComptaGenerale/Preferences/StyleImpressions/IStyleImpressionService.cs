/*
 * Exposes the print-style operations of IStyleImpressionService through three forwarding layers
 * that share one call pattern. StyleImpressionServiceDynamic_ForWCF_Adapter implements
 * IStyleImpressionService by forwarding to an inner IStyleImpressionServiceDynamic_ForWCF.
 * StyleImpressionService_Adapter does the reverse, implementing the WCF-facing contract over an
 * inner IStyleImpressionService. IStyleImpressionService_Proxy instead packs each argument into a
 * SingleChannelCallParameter, dispatches by operation name through CallMethod and casts the
 * untyped result back. In every method BeforeCall runs once, the inner call is retried for as long
 * as OnExceptionCall returns true, and AfterCall runs once in a finally block whether the call
 * returned or threw.
 */
namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions {
    
    
    /// <summary>
    /// Callers hold this class as IStyleImpressionService, while each operation goes to
    /// InnerInterface, whose type comes from the generic argument
    /// IStyleImpressionServiceDynamic_ForWCF. Every method here has the same shape as the first
    /// EnregistrerModifierStyle. Only the operation name given to the hooks and the forwarded
    /// arguments differ.
    /// </summary>
    public class StyleImpressionServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase <IStyleImpressionServiceDynamic_ForWCF> , IStyleImpressionService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase, and this class stores nothing of
        /// its own. How the endpoint name and configuration file become a usable InnerInterface is
        /// therefore decided entirely by the base class.
        /// </summary>
        public StyleImpressionServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards style and dossierId unchanged and returns the inner result as is, including a
        /// null one. No argument is checked here, so a null style reaches the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModifierStyle(StyleImpression style, System.Guid dossierId) {
            // Runs once before the first attempt, not once per retry. Its name string matches the
            // one later given to AfterCall, so the two hooks can be paired per operation.
            this.BeforeCall("EnregistrerModifierStyle");
            try {
                // Counts failed attempts so far: 0 when OnExceptionCall first sees a failure, 1
                // after one retry, and so on. It is a local, so concurrent calls on one adapter
                // never share a count.
                int retryCount = 0;
                // The loop has no exit condition of its own. It ends only by the return below or
                // by the rethrow in the catch, so the number of attempts is bounded solely by what
                // OnExceptionCall decides.
                for (
                ; (true == true); 
                ) {
                    try {
                        // A return here leaves both the loop and the outer try, and the finally
                        // still calls AfterCall before the caller receives the result.
                        return base.InnerInterface.EnregistrerModifierStyle(style, dossierId);
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall receives every exception type, not only communication
                        // failures, and its boolean chooses between retry and failure. Trace: the
                        // first attempt throws, OnExceptionCall(ex, 0) returns true and retryCount
                        // becomes 1. The second attempt throws, OnExceptionCall(ex, 1) returns
                        // false, and that second exception propagates.
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace. Exceptions from earlier, retried attempts are not surfaced by
                            // this code.
                            throw;
                        }
                    }
                }
            }
            finally {
                // BeforeCall sits outside the try, so if it throws, AfterCall does not run. Once
                // BeforeCall has completed, AfterCall runs exactly once whether the method
                // returned or threw, never once per attempt.
                this.AfterCall("EnregistrerModifierStyle");
            }
        }
        
        /// <summary>
        /// This overload also forwards domainId. The hooks get the same EnregistrerModifierStyle
        /// name as the two-argument form, so they cannot tell the overloads apart by name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModifierStyle(StyleImpression style, System.Guid dossierId, int domainId) {
            this.BeforeCall("EnregistrerModifierStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.EnregistrerModifierStyle(style, dossierId, domainId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModifierStyle");
            }
        }
        
        /// <summary>
        /// codeStyle is passed as is, so a null or empty code is left for the inner service to
        /// handle.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerStyle(string codeStyle, System.Guid dossierId) {
            this.BeforeCall("SupprimerStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.SupprimerStyle(codeStyle, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerStyle");
            }
        }
        
        /// <summary>
        /// Returns the BusinessResult&lt;StyleImpression&gt; produced by the inner call without
        /// unwrapping or inspecting it. A failure reported inside the result, rather than thrown,
        /// is therefore never retried.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<StyleImpression> ObtenirStyleParCode(string codeStyle, System.Guid dossierId) {
            this.BeforeCall("ObtenirStyleParCode");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.ObtenirStyleParCode(codeStyle, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirStyleParCode");
            }
        }
        
        /// <summary>
        /// Forwards only dossierId. The list inside the returned result comes straight from the
        /// inner call, and nothing here filters or reorders it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression>> ObtenirListeStyle(System.Guid dossierId) {
            this.BeforeCall("ObtenirListeStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.ObtenirListeStyle(dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeStyle");
            }
        }
        
        /// <summary>
        /// The boolean is wrapped in a BusinessResult and passed through untouched, so callers must
        /// read it from the result object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> StyleExisteEtalon(string codeStyle, System.Guid dossierId) {
            this.BeforeCall("StyleExisteEtalon");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.StyleExisteEtalon(codeStyle, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("StyleExisteEtalon");
            }
        }
        
        /// <summary>
        /// Takes only the dossier identifier and otherwise follows the same retry and hook sequence
        /// as the other operations.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstPrefObligatoireSurEtalons(System.Guid dossierId) {
            this.BeforeCall("EstPrefObligatoireSurEtalons");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.EstPrefObligatoireSurEtalons(dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EstPrefObligatoireSurEtalons");
            }
        }
    }
    
    /// <summary>
    /// The counterpart to the client adapter: it implements IStyleImpressionServiceDynamic_ForWCF
    /// and forwards each operation to InnerInterface, typed through StandardServiceStubBase as
    /// IStyleImpressionService. It declares no constructor, so the compiler supplies a
    /// parameterless one that calls the base class's parameterless constructor.
    /// </summary>
    public class StyleImpressionService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase <IStyleImpressionService> , IStyleImpressionServiceDynamic_ForWCF {
        
        /// <summary>
        /// Repeats the retry shape of the client adapter, but the hooks and retry decision belong
        /// to this stub. A retry here re-invokes the inner IStyleImpressionService without
        /// involving the caller's own retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModifierStyle(StyleImpression style, System.Guid dossierId) {
            this.BeforeCall("EnregistrerModifierStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.EnregistrerModifierStyle(style, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModifierStyle");
            }
        }
        
        /// <summary>
        /// Forwarded to the inner overload with the same three parameters. The hooks again receive
        /// the shared EnregistrerModifierStyle name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModifierStyle(StyleImpression style, System.Guid dossierId, int domainId) {
            this.BeforeCall("EnregistrerModifierStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.EnregistrerModifierStyle(style, dossierId, domainId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModifierStyle");
            }
        }
        
        /// <summary>
        /// Same forwarding as the client adapter's SupprimerStyle, with codeStyle passed through
        /// unchecked.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerStyle(string codeStyle, System.Guid dossierId) {
            this.BeforeCall("SupprimerStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.SupprimerStyle(codeStyle, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerStyle");
            }
        }
        
        /// <summary>
        /// The inner result object is returned directly. A null result is returned as null, not
        /// replaced by an empty BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<StyleImpression> ObtenirStyleParCode(string codeStyle, System.Guid dossierId) {
            this.BeforeCall("ObtenirStyleParCode");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.ObtenirStyleParCode(codeStyle, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirStyleParCode");
            }
        }
        
        /// <summary>
        /// Only dossierId travels to the inner service. The returned list is whatever the inner
        /// implementation produced.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression>> ObtenirListeStyle(System.Guid dossierId) {
            this.BeforeCall("ObtenirListeStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.ObtenirListeStyle(dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeStyle");
            }
        }
        
        /// <summary>
        /// Follows the same pattern; the wrapped boolean is not examined here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> StyleExisteEtalon(string codeStyle, System.Guid dossierId) {
            this.BeforeCall("StyleExisteEtalon");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.StyleExisteEtalon(codeStyle, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("StyleExisteEtalon");
            }
        }
        
        /// <summary>
        /// Last operation of this stub. Its retry loop and AfterCall behave exactly as in the other
        /// methods of this class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstPrefObligatoireSurEtalons(System.Guid dossierId) {
            this.BeforeCall("EstPrefObligatoireSurEtalons");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        return base.InnerInterface.EstPrefObligatoireSurEtalons(dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EstPrefObligatoireSurEtalons");
            }
        }
    }
    
    /// <summary>
    /// Talks to the service through a SingleChannelCaller rather than a typed inner interface. Each
    /// method boxes its arguments into SingleChannelCallParameter objects, names the operation as a
    /// string and casts the object CallMethod returns to the declared result type. Operation names
    /// and parameter order are matched by string and position only, so the compiler does not check
    /// them against IStyleImpressionService.
    /// </summary>
    public class IStyleImpressionService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IStyleImpressionService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Stores nothing itself; caller, service provider and client context all go to
        /// SingleChannelProxyBase. The order differs from the adapter constructor, which takes the
        /// context before the provider.
        /// </summary>
        public IStyleImpressionService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerModifierStyle(StyleImpression style, System.Guid dossierId) {
            // Uses base.BeforeCall where the adapters use this.BeforeCall. If the hooks are
            // virtual, this prefix makes calls from this class skip any override declared in a
            // subclass of the proxy; the same holds for OnExceptionCall and AfterCall below.
            base.BeforeCall("EnregistrerModifierStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        // The parameters are created inside the loop, so they are rebuilt on every
                        // attempt. The declared type is passed explicitly rather than read from
                        // the value, which for a null style would have no runtime type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(style, typeof(StyleImpression), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try, so a result of an unexpected type raises
                        // an InvalidCastException. That exception also goes through
                        // OnExceptionCall and may be retried; a null result casts to null without
                        // error.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IStyleImpressionService), "EnregistrerModifierStyle", param0, param1)));
                    }
                    catch (System.Exception exception) {
                        // retryCount restarts at 0 for each public call, so a retry decision never
                        // carries over from one operation to the next.
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Reached after the return or the final rethrow above, so each proxy call reports
                // AfterCall exactly once.
                base.AfterCall("EnregistrerModifierStyle");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerModifierStyle(StyleImpression style, System.Guid dossierId, int domainId) {
            base.BeforeCall("EnregistrerModifierStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(style, typeof(StyleImpression), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domainId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name sent to CallMethod is
                        // EnregistrerModifierStyleDomaine, not the C# method name, while
                        // BeforeCall and AfterCall still receive EnregistrerModifierStyle. The two
                        // overloads thus reach distinct remote operations, yet the hooks see both
                        // under one name; renaming either string breaks dispatch or pairing.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IStyleImpressionService), "EnregistrerModifierStyleDomaine", param0, param1, param2)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerModifierStyle");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerStyle(string codeStyle, System.Guid dossierId) {
            base.BeforeCall("SupprimerStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        // Order matters: the code goes first and the dossier second, matching the
                        // positions the remote SupprimerStyle expects, since CallMethod receives
                        // them by position.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeStyle, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IStyleImpressionService), "SupprimerStyle", param0, param1)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("SupprimerStyle");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<StyleImpression> ObtenirStyleParCode(string codeStyle, System.Guid dossierId) {
            base.BeforeCall("ObtenirStyleParCode");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeStyle, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast targets the generic BusinessResult<StyleImpression>. A
                        // non-generic BusinessResult returned by the channel would fail this cast
                        // inside the try.
                        return ((Lanlavik.Data.BusinessResult<StyleImpression>)(this.CallMethod(typeof(IStyleImpressionService), "ObtenirStyleParCode", param0, param1)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ObtenirStyleParCode");
            }
        }
        
        /// <summary>
        /// Sends a single parameter. The element type of the returned list is fixed only by the
        /// cast, not by anything passed to CallMethod.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression>> ObtenirListeStyle(System.Guid dossierId) {
            base.BeforeCall("ObtenirListeStyle");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // If CallMethod returns a BusinessResult with another element type, the
                        // cast throws and the failure goes to OnExceptionCall like any transport
                        // error.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression>>)(this.CallMethod(typeof(IStyleImpressionService), "ObtenirListeStyle", param0)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ObtenirListeStyle");
            }
        }
        
        /// <summary>
        /// The string code and Guid are packed in the same order and with the same explicit types
        /// as in ObtenirStyleParCode.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> StyleExisteEtalon(string codeStyle, System.Guid dossierId) {
            base.BeforeCall("StyleExisteEtalon");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeStyle, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IStyleImpressionService), "StyleExisteEtalon", param0, param1)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("StyleExisteEtalon");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> EstPrefObligatoireSurEtalons(System.Guid dossierId) {
            base.BeforeCall("EstPrefObligatoireSurEtalons");
            try {
                int retryCount = 0;
                for (
                ; (true == true); 
                ) {
                    try {
                        // The only argument is the dossier identifier, wrapped with its declared
                        // Guid type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The boxed result is cast to BusinessResult<bool>. As in the other proxy
                        // methods, a mismatched type is routed through OnExceptionCall before it
                        // can reach the caller.
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IStyleImpressionService), "EstPrefObligatoireSurEtalons", param0)));
                    }
                    catch (System.Exception exception) {
                        if (base.OnExceptionCall(exception, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EstPrefObligatoireSurEtalons");
            }
        }
    }
}
