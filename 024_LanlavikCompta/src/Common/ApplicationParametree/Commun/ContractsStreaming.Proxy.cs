/*
 * Connects the two streaming maintenance operations, DeployerPackageTU and
 * RecompilerEnsembleFormuleDerniereVersionElement, to three call paths, each returning a
 * ResponseBase. The first adapter forwards calls from the application-side interface to the
 * WCF-facing one. The second forwards them the other way. The proxy sends each call by name
 * through CallMethod. All six methods share one pattern: BeforeCall, then a loop that repeats the
 * call while OnExceptionCall returns true, then AfterCall in a finally block. No method keeps
 * state between calls, and the attempt counter is a local that starts at zero on each public call.
 */
#pragma warning disable 1591
#pragma warning disable 1570, 1572, 1573

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    
    /// <summary>
    /// Implements the application-side IMaintenanceBramerioStreamingService over a ServiceProxyBase
    /// typed on the WCF-facing interface. Each method hands its argument straight to InnerInterface
    /// inside the same retry loop as the single-channel proxies.
    /// </summary>
    public class MaintenanceBramerioStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IMaintenanceBramerioStreamingServiceDynamic_ForWCF>, IMaintenanceBramerioStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Passes all four arguments to the base unchanged and adds no state of its own;
        /// InnerInterface, used by every method below, comes from that base.
        /// </summary>
        public MaintenanceBramerioStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackageTU(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage parametres)
        {
            // BeforeCall sits before the try, so if it throws, the finally does not run and
            // AfterCall is not called for this operation.
            this.BeforeCall("DeployerPackageTU");
            // Counts failed attempts so far and is passed to OnExceptionCall. If the first two
            // attempts throw and the third succeeds, OnExceptionCall sees 0 and then 1, num ends
            // at 2, and the third result is returned.
            int num = 0;
            try
            {
                // The loop has no exit condition; it ends only by the return after a successful
                // call or by the rethrow when OnExceptionCall returns false.
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.Streaming.ResponseBase result = this.InnerInterface.DeployerPackageTU(parametres);
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        // A true result means another attempt with the same parametres object;
                        // false means this exception ends the call.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace rather than wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the successful return or the final rethrow, not
                // once per attempt, so BeforeCall and AfterCall stay paired one to one.
                this.AfterCall("DeployerPackageTU");
            }
        }
        
        /// <summary>
        /// Same shape as DeployerPackageTU; only the name string given to BeforeCall and AfterCall
        /// and the forwarded member differ, and both strings must be changed together.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RecompilerEnsembleFormuleDerniereVersionElement(ParametreRecompilerEnsembleFormule parametreRecompilerEnsembleFormule)
        {
            this.BeforeCall("RecompilerEnsembleFormuleDerniereVersionElement");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.Streaming.ResponseBase result = this.InnerInterface.RecompilerEnsembleFormuleDerniereVersionElement(parametreRecompilerEnsembleFormule);
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("RecompilerEnsembleFormuleDerniereVersionElement");
            }
        }
    }
    
    /// <summary>
    /// The reverse direction: a stub over IMaintenanceBramerioStreamingService, exposed as the
    /// WCF-facing interface. It declares no constructor, so only the compiler's parameterless one
    /// exists.
    /// </summary>
    public class MaintenanceBramerioStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IMaintenanceBramerioStreamingService>, IMaintenanceBramerioStreamingServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// InnerInterface here is the IMaintenanceBramerioStreamingService given as the base's type
        /// argument, so the call goes to the application-side implementation, wrapped in the same
        /// BeforeCall, retry and AfterCall steps as the WCF-facing adapter above.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackageTU(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage parametres)
        {
            this.BeforeCall("DeployerPackageTU");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.Streaming.ResponseBase result = this.InnerInterface.DeployerPackageTU(parametres);
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DeployerPackageTU");
            }
        }
        
        /// <summary>
        /// Mirrors DeployerPackageTU of this stub; the argument is passed on untouched, and a retry
        /// forwards the same object again.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RecompilerEnsembleFormuleDerniereVersionElement(ParametreRecompilerEnsembleFormule parametreRecompilerEnsembleFormule)
        {
            this.BeforeCall("RecompilerEnsembleFormuleDerniereVersionElement");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.Streaming.ResponseBase result = this.InnerInterface.RecompilerEnsembleFormuleDerniereVersionElement(parametreRecompilerEnsembleFormule);
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("RecompilerEnsembleFormuleDerniereVersionElement");
            }
        }
    }
    
    /// <summary>
    /// Unlike the adapters, this proxy makes no typed InnerInterface call; it sends each operation
    /// through CallMethod, naming the contract type and member and wrapping each argument with its
    /// declared type.
    /// </summary>
    public class IMaintenanceBramerioStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IMaintenanceBramerioStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// The caller, service provider and client context go straight to SingleChannelProxyBase;
        /// the class keeps no fields of its own.
        /// </summary>
        public IMaintenanceBramerioStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackageTU(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage parametres)
        {
            this.BeforeCall("DeployerPackageTU");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The parameter is built inside the loop, so each retry wraps the same
                        // parametres object afresh. The declared type is passed separately from
                        // the value, which gives CallMethod a type even when parametres is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        // The name string is not checked by the compiler and must match the
                        // IMaintenanceBramerioStreamingService member. A failed cast is caught
                        // below and passed to OnExceptionCall like any remote failure.
                        Lanlavik.ServiceModel.Streaming.ResponseBase result = ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(IMaintenanceBramerioStreamingService), "DeployerPackageTU", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DeployerPackageTU");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RecompilerEnsembleFormuleDerniereVersionElement(ParametreRecompilerEnsembleFormule parametreRecompilerEnsembleFormule)
        {
            this.BeforeCall("RecompilerEnsembleFormuleDerniereVersionElement");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // Built the same way as in DeployerPackageTU; the single-element array
                        // below carries the only contract parameter.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreRecompilerEnsembleFormule, typeof(ParametreRecompilerEnsembleFormule), ((Lanlavik.ServiceModel.SingleChannelCallParameterModifier)(0)));
                        Lanlavik.ServiceModel.Streaming.ResponseBase result = ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(IMaintenanceBramerioStreamingService), "RecompilerEnsembleFormuleDerniereVersionElement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        param0})));
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("RecompilerEnsembleFormuleDerniereVersionElement");
            }
        }
    }
}
#pragma warning restore 1591
