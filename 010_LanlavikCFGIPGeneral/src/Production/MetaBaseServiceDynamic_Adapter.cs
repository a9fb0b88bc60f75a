#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Production {
    
    
    /// <summary>
    /// Represents a Service Proxy exposing IMetaBaseServiceDynamic_ForWCF and call the service. 
    /// </summary>
    public class MetaBaseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.General.Production.IMetaBaseServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Production.IMetaBaseService {
        
        /// <summary>
        /// Initializes a new instance of the MetaBaseServiceDynamic_ForWCF_Adapter class with a specific WCF endpoint configuration. 
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the WCF endpoint configuration to use.</param>
        /// <param name="wcfFileConfig">The WCF file configuration. Specify 'null' to use the application configuration.</param>
        /// <param name="context">The Client context to use.</param>
        /// <param name="serviceProvider">The service provider from which the proxy has been resolved.</param>
        public MetaBaseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards to the WCF-facing IMetaBaseServiceDynamic_ForWCF through InnerInterface. The
        /// call takes no arguments, so every retry sends an identical request.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>> LireListeMetaTable() {
            base.BeforeCall("LireListeMetaTable");
            int i;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>> returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        returnValue = base.InnerInterface.LireListeMetaTable();
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        // Every exception type is caught here, so OnExceptionCall alone decides
                        // between another attempt and rethrowing. It receives the zero-based count
                        // of failures so far.
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, whether it returned or threw, never once per attempt;
                // the name must match the one given to BeforeCall.
                base.AfterCall("LireListeMetaTable");
            }
            return returnValue;
        }
    }
    
    /// <summary>
    /// Represents a service object proxy in order to call a service and automatically handle technical errors. 
    /// </summary>
    public class MetaBaseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Production.IMetaBaseService>, Lanlavik.CFGIP.General.Production.IMetaBaseServiceDynamic_ForWCF {
        
        /// <summary>
        /// Reverse direction of the adapter above: implements IMetaBaseServiceDynamic_ForWCF and
        /// forwards to an IMetaBaseService inner with the same retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>> LireListeMetaTable() {
            this.BeforeCall("LireListeMetaTable");
            int i;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>> result;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        result = this.InnerInterface.LireListeMetaTable();
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireListeMetaTable");
            }
            return result;
        }
    }
    
    /// <summary>
    /// Represents an IMetaBaseService Proxy. 
    /// </summary>
    public class IMetaBaseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Production.IMetaBaseService {
        
        /// <summary>
        /// Initializes a new instance of the IMetaBaseService_Proxy class without context.
        /// </summary>
        public IMetaBaseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Calls the service by method name through CallMethod instead of a typed interface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>> LireListeMetaTable() {
            base.BeforeCall("LireListeMetaTable");
            int i;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>> returnValue;
            try {
                i = 0;
                for (
                ; true; 
                i = (i + 1)) {
                    try {
                        // The compiler does not check the "LireListeMetaTable" string, so it must
                        // be renamed together with the contract method. The cast is inside the
                        // try, so a result of another type raises InvalidCastException and goes to
                        // OnExceptionCall like any other error.
                        returnValue = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<MetaTable>>)(this.CallMethod(typeof(Lanlavik.CFGIP.General.Production.IMetaBaseService), "LireListeMetaTable")));
                        // The following is a fix to avoid the inlining of variables. 
                        #pragma warning disable 162
                        break;
                        #pragma warning restore 162
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with BeforeCall under the same name and run once, after the last attempt.
                base.AfterCall("LireListeMetaTable");
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
