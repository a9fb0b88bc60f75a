/*
 * Two adapters sit on either side of one set of streaming operations and forward each call
 * unchanged. The first exposes IInstanceClasseMetierStreamingService and forwards to an inner
 * IInstanceClasseMetierStreamingServiceDynamic_ForWCF. The second does the reverse. Every method
 * in both classes has the same shape. It calls BeforeCall with its own name, then calls the inner
 * method in a loop. On each exception it asks OnExceptionCall whether to try again, passing the
 * number of failures so far. It ends with AfterCall under the same name. Both adapters keep no
 * state of their own; the inner interface and the hooks come from their base classes.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter {
    
    /// <summary>
    /// Proxy-side adapter: the generic argument makes InnerInterface the WCF-dynamic contract,
    /// while callers see the plain service contract. The members are virtual, so a subclass can
    /// override one operation and still use the others as they are.
    /// </summary>
    public class InstanceClasseMetierStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IInstanceClasseMetierStreamingServiceDynamic_ForWCF>, IInstanceClasseMetierStreamingService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// The constructor hands all four arguments to ServiceProxyBase unchanged. The class adds
        /// no fields, so any use of the endpoint name, the configuration file, the context or the
        /// provider happens in the base.
        /// </summary>
        public InstanceClasseMetierStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Returns whatever StreamResponse the inner call returns. The same paramIn object is
        /// passed on every attempt, so a retry sends exactly what the first attempt sent.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstancesClasseMetierPourPeriodeId(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            // BeforeCall runs outside the try block. If it throws, the finally block is never
            // entered and AfterCall is not called for this operation.
            this.BeforeCall("ObtenirListeInstancesClasseMetierPourPeriodeId");
            try {
                // retryNumber counts failed attempts in this call only: it is 0 for the first
                // attempt and goes up by one after each exception that OnExceptionCall accepts.
                int retryNumber = 0;
                // The loop has no exit condition. It ends only when the inner call returns or when
                // an exception leaves it, so OnExceptionCall alone decides how many attempts are
                // made.
                while (true) {
                    try {
                        // The call goes through base.InnerInterface. If a subclass of this adapter
                        // redefined InnerInterface, this line would still use the ServiceProxyBase
                        // member.
                        return base.InnerInterface.ObtenirListeInstancesClasseMetierPourPeriodeId(paramIn);
                    }
                    catch (System.Exception exception) {
                        // Example: the first failure is reported with retryNumber 0. If the
                        // handler returns true, the counter becomes 1 and the call is repeated. A
                        // second failure is reported with 1, and a false answer then rethrows that
                        // second exception.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace. Earlier exceptions that were retried are not kept or
                            // attached.
                            throw;
                        }
                    }
                }
            }
            finally {
                // The finally block runs once per call to this method, not once per attempt. It
                // runs after a success, after a rethrow, and also when OnExceptionCall itself
                // throws.
                this.AfterCall("ObtenirListeInstancesClasseMetierPourPeriodeId");
            }
        }
        
        /// <summary>
        /// Same forwarding-and-retry shape as the method above, for
        /// ObtenirDicoInstanceClassesEnfants. It also returns the inner StreamResponse as is.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirDicoInstanceClassesEnfants(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            // The string passed here must stay identical to the one given to AfterCall in the
            // finally block, so that the two hooks receive the same name for one call.
            this.BeforeCall("ObtenirDicoInstanceClassesEnfants");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirDicoInstanceClassesEnfants(paramIn);
                    }
                    catch (System.Exception exception) {
                        // The current exception and the count of earlier failures are passed to
                        // the hook. The loop does not inspect the exception type itself.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDicoInstanceClassesEnfants");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirDicoInstanceClassesParents with the same retry loop. Only the method
        /// name and the inner member called differ from the Enfants variant.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirDicoInstanceClassesParents(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirDicoInstanceClassesParents");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirDicoInstanceClassesParents(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            // Reached only when OnExceptionCall returns false. The caller then
                            // gets the exception from the last attempt.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDicoInstanceClassesParents");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirInstanceClasseMetierExterne through the shared before, retry and after
        /// sequence.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirInstanceClasseMetierExterne(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirInstanceClasseMetierExterne");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirInstanceClasseMetierExterne(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirInstanceClasseMetierExterne");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId. Its
        /// long name appears three times, in BeforeCall, the inner call and AfterCall, and all
        /// three must be changed together if the operation is renamed.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId with the same loop
        /// and hooks.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeInstanceClasseMetierPeriodeRelative. paramIn is passed through
        /// untouched on every attempt.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstanceClasseMetierPeriodeRelative(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeInstanceClasseMetierPeriodeRelative");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirListeInstanceClasseMetierPeriodeRelative(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceClasseMetierPeriodeRelative");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeValeurEtInstanceNupleEtalon and returns its StreamResponse.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeValeurEtInstanceNupleEtalon(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeValeurEtInstanceNupleEtalon");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirListeValeurEtInstanceNupleEtalon(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeValeurEtInstanceNupleEtalon");
            }
        }
        
        /// <summary>
        /// A save operation, so it returns ResponseBase rather than StreamResponse. It uses the
        /// same retry loop, so OnExceptionCall also decides whether a failed save is sent again
        /// with the same paramIn.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeValeurOuNupleEtalon(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("EnregistrerListeValeurOuNupleEtalon");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerListeValeurOuNupleEtalon(paramIn);
                    }
                    catch (System.Exception exception) {
                        // Whatever rules OnExceptionCall applies to reads apply here too. Nothing
                        // in this method separates a failed save from a failed read.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeValeurOuNupleEtalon");
            }
        }
        
        /// <summary>
        /// Forwards EnregistrementSuiteChargement and returns its ResponseBase, with the same retry
        /// behaviour as the other save operations.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrementSuiteChargement(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("EnregistrementSuiteChargement");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrementSuiteChargement(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrementSuiteChargement");
            }
        }
        
        /// <summary>
        /// Forwards EnregistrerListeInstanceClasseMetierAPlat. Its result type is ResponseBase,
        /// like the other two Enregistr methods.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeInstanceClasseMetierAPlat(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("EnregistrerListeInstanceClasseMetierAPlat");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerListeInstanceClasseMetierAPlat(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeInstanceClasseMetierAPlat");
            }
        }
        
        /// <summary>
        /// Last proxy operation. It forwards ObtenirInstanceDP and returns the inner
        /// StreamResponse.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirInstanceDP(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirInstanceDP");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirInstanceDP(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // As in every method of this class, AfterCall runs once per call, whatever the
                // outcome.
                this.AfterCall("ObtenirInstanceDP");
            }
        }
    }
    
    /// <summary>
    /// Stub-side adapter, the mirror of the class above: it implements the WCF-dynamic contract and
    /// forwards to an inner plain IInstanceClasseMetierStreamingService. No constructor is
    /// declared, so the compiler supplies a parameterless one that calls the parameterless
    /// constructor of StandardServiceStubBase.
    /// </summary>
    public class InstanceClasseMetierStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IInstanceClasseMetierStreamingService>, IInstanceClasseMetierStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// Receives the WCF-dynamic call and passes the same paramIn to the inner plain service.
        /// The result is returned without change.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstancesClasseMetierPourPeriodeId(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            // The hook name is the operation name, the same one the proxy adapter uses. The two
            // sides therefore report the same string for one operation.
            this.BeforeCall("ObtenirListeInstancesClasseMetierPourPeriodeId");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        // This class reads this.InnerInterface, where the proxy class reads
                        // base.InnerInterface. In the usual case both read the inherited member.
                        return this.InnerInterface.ObtenirListeInstancesClasseMetierPourPeriodeId(paramIn);
                    }
                    catch (System.Exception exception) {
                        // The count is local to this call. A new call to the method starts again
                        // at 0, whatever happened in earlier calls.
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the final return or rethrow, so it comes after all retries of this
                // call.
                this.AfterCall("ObtenirListeInstancesClasseMetierPourPeriodeId");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirDicoInstanceClassesEnfants to the plain service using the same loop.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirDicoInstanceClassesEnfants(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirDicoInstanceClassesEnfants");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirDicoInstanceClassesEnfants(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDicoInstanceClassesEnfants");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirDicoInstanceClassesParents. It is identical in shape to the Enfants
        /// method above.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirDicoInstanceClassesParents(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirDicoInstanceClassesParents");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirDicoInstanceClassesParents(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirDicoInstanceClassesParents");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirInstanceClasseMetierExterne and returns the inner StreamResponse.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirInstanceClasseMetierExterne(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirInstanceClasseMetierExterne");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirInstanceClasseMetierExterne(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirInstanceClasseMetierExterne");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId. The
        /// name literal has to match the one in the finally block.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierPeriodeInstanceId");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId through the shared
        /// retry pattern.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceClasseMetierPourInstanceClasseMetierId");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeInstanceClasseMetierPeriodeRelative to the plain service.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeInstanceClasseMetierPeriodeRelative(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeInstanceClasseMetierPeriodeRelative");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeInstanceClasseMetierPeriodeRelative(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeInstanceClasseMetierPeriodeRelative");
            }
        }
        
        /// <summary>
        /// Forwards ObtenirListeValeurEtInstanceNupleEtalon and returns its StreamResponse.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeValeurEtInstanceNupleEtalon(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirListeValeurEtInstanceNupleEtalon");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirListeValeurEtInstanceNupleEtalon(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeValeurEtInstanceNupleEtalon");
            }
        }
        
        /// <summary>
        /// Save operation returning ResponseBase. A true answer from OnExceptionCall makes the
        /// inner save run again with the same paramIn.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeValeurOuNupleEtalon(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("EnregistrerListeValeurOuNupleEtalon");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeValeurOuNupleEtalon(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeValeurOuNupleEtalon");
            }
        }
        
        /// <summary>
        /// Forwards EnregistrementSuiteChargement with the same before, retry and after sequence.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrementSuiteChargement(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("EnregistrementSuiteChargement");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrementSuiteChargement(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrementSuiteChargement");
            }
        }
        
        /// <summary>
        /// Forwards EnregistrerListeInstanceClasseMetierAPlat and returns its ResponseBase.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeInstanceClasseMetierAPlat(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("EnregistrerListeInstanceClasseMetierAPlat");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.EnregistrerListeInstanceClasseMetierAPlat(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeInstanceClasseMetierAPlat");
            }
        }
        
        /// <summary>
        /// Last stub operation. It forwards ObtenirInstanceDP with the same loop and hooks as the
        /// other methods.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirInstanceDP(Lanlavik.ServiceModel.Streaming.StreamParameters paramIn) {
            this.BeforeCall("ObtenirInstanceDP");
            try {
                int retryNumber = 0;
                while (true) {
                    try {
                        return this.InnerInterface.ObtenirInstanceDP(paramIn);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, retryNumber)) {
                            retryNumber++;
                            continue;
                        }
                        else {
                            // The exception from the last attempt is rethrown to the caller with
                            // its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the call for this operation. It runs once per call, whether the inner
                // call succeeded or failed.
                this.AfterCall("ObtenirInstanceDP");
            }
        }
    }
}
