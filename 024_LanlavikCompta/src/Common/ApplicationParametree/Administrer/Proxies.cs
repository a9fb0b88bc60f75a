namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	
	
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class ArbreAdministrationStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IArbreAdministrationStreamingServiceDynamic_ForWCF>, IArbreAdministrationStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        
        public ArbreAdministrationStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeParamBranche(ParametreObtenirParamBranche parametres)
        {
            this.BeforeCall("ObtenirListeParamBranche");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamBranche(parametres);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamBranche");
            }            
        }
    }
}

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	
	
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class ArbreAdministrationStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IArbreAdministrationStreamingService>, IArbreAdministrationStreamingServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeParamBranche(ParametreObtenirParamBranche parametres)
        {
            this.BeforeCall("ObtenirListeParamBranche");

            try
            {
                int retryCounter = 0;

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamBranche(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        bool bRetryCall = this.OnExceptionCall(ex, retryCounter);
                        if (!bRetryCall)
                            throw;

                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamBranche");
            }

        }
    }
    
    
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class IArbreAdministrationStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IArbreAdministrationStreamingService, Lanlavik.ServiceModel.IServiceBase
    {

        public IArbreAdministrationStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeParamBranche(ParametreObtenirParamBranche parametres)
        {
            this.BeforeCall("ObtenirListeParamBranche");

            try
            {
                int retryCounter = 0;

                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametresCallParameter = 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)parametres, typeof(ParametreObtenirParamBranche), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.ServiceModel.Streaming.StreamResponse)this.CallMethod(typeof(IArbreAdministrationStreamingService),
                                "ObtenirListeParamBranche", parametresCallParameter);
                    }
                    catch (System.Exception ex)
                    {
                        bool bRetryCall = this.OnExceptionCall(ex, retryCounter);
                        if (!bRetryCall)
                            throw;

                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamBranche");
            }
        }
    }
}
