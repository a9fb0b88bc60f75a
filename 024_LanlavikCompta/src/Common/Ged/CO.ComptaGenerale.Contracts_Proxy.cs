/*
 * Exposes the two GED diffusion-parameter streaming operations, CreerFichierDiffusionParamGed and
 * IntegrerFichierDiffusionParamGed, through three wrappers that share one call pattern. The first
 * adapter presents IDiffusionParamGedStreamingService on top of a ServiceProxyBase typed by the
 * _ForWCF contract. The second presents the _ForWCF contract on top of a stub typed by the plain
 * service. The proxy turns each call into a named CallMethod request over a single channel. In
 * every method BeforeCall runs once, the body is retried while OnExceptionCall accepts the
 * exception and attempt index, and AfterCall runs once in finally whatever the outcome.
 */
namespace Lanlavik.Compta.Common.Ged {
    
    
    // Proxy pour l'interface IDiffusionParamGedStreamingServiceDynamic_ForWCF
    public class DiffusionParamGedStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingService {
        
        /// <summary>
        /// The endpoint configuration name, WCF config file, client context and service provider
        /// all go straight to ServiceProxyBase; this class stores and checks none of them itself.
        /// </summary>
        public DiffusionParamGedStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards the same parametres object to InnerInterface and returns its StreamResponse
        /// unchanged. Example: if the first attempt throws and OnExceptionCall(ex, 0) returns true,
        /// i becomes 1 and the call is made again; if that attempt succeeds its result is returned
        /// and AfterCall still runs exactly once.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse CreerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.ParametersBase parametres) {
            this.BeforeCall("CreerFichierDiffusionParamGed");
            try {
                // The loop has no exit condition of its own and ends only by returning a result or
                // by rethrowing, so the number of retries is decided entirely by OnExceptionCall
                // from the attempt index i, which starts at 0.
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.CreerFichierDiffusionParamGed(parametres);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Sits in finally so AfterCall is paired with the single BeforeCall even when the
                // call fails, using the same name string.
                this.AfterCall("CreerFichierDiffusionParamGed");
            }
        }
        
        /// <summary>
        /// Same retry pattern as the creation call, but it takes StreamParameters and returns the
        /// ResponseBase produced by InnerInterface.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.StreamParameters parametres) {
            this.BeforeCall("IntegrerFichierDiffusionParamGed");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.IntegrerFichierDiffusionParamGed(parametres);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerFichierDiffusionParamGed");
            }
        }
    }
    
    // Adaptateur pour l'interface IDiffusionParamGedStreamingService
    public class DiffusionParamGedStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingService>, Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// The pairing here is reversed from the first adapter: the base is typed by the plain
        /// service and the class exposes the _ForWCF contract. Each call on it is handed to
        /// InnerInterface unchanged inside the same retry frame.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse CreerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.ParametersBase parametres) {
            this.BeforeCall("CreerFichierDiffusionParamGed");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.CreerFichierDiffusionParamGed(parametres);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerFichierDiffusionParamGed");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.StreamParameters parametres) {
            this.BeforeCall("IntegrerFichierDiffusionParamGed");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.IntegrerFichierDiffusionParamGed(parametres);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerFichierDiffusionParamGed");
            }
        }
    }
    
    // Proxy pour l'interface IDiffusionParamGedStreamingService défini dans le contrat de service IDiffusionParamGedStreamingService
    public class IDiffusionParamGedStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingService {
        
        public IDiffusionParamGedStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Wraps the argument in a SingleChannelCallParameter tagged with its declared type
        /// ParametersBase, then asks CallMethod to invoke the operation by interface type and
        /// method name. The object result is cast to StreamResponse, and a wrong runtime type
        /// throws InvalidCastException inside the try, so it also goes through OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse CreerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.ParametersBase parametres) {
            this.BeforeCall("CreerFichierDiffusionParamGed");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        // The parameter wrapper is built inside the try, so every retry creates a
                        // fresh one around the same parametres object.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.ServiceModel.Streaming.ParametersBase), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingService), "CreerFichierDiffusionParamGed", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0})));
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerFichierDiffusionParamGed");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerFichierDiffusionParamGed(Lanlavik.ServiceModel.Streaming.StreamParameters parametres) {
            this.BeforeCall("IntegrerFichierDiffusionParamGed");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name is a plain string, so renaming the interface method
                        // without updating it here is not caught by the compiler.
                        return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IDiffusionParamGedStreamingService), "IntegrerFichierDiffusionParamGed", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0})));
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerFichierDiffusionParamGed");
            }
        }
    }
}
