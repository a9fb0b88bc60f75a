using System;
using System.CodeDom.Compiler;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    [GeneratedCodeAttribute("Lanlavik.ServiceModel", "1.6.0.0")]
    public class IntegrationParametresDevStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IIntegrationParametresDevStreamingServiceDynamic_ForWCF>, IIntegrationParametresDevStreamingService
    {
        #region Constructors
        
        public IntegrationParametresDevStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        #endregion
        
        #region IIntegrationParametresDevStreamingServiceDynamic_ForWCF interface

        public virtual ResponseBase Integrer(ParametresEnvoiFichierStream paramIn)
        {
            BeforeCall("Integrer");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                return InnerInterface.Integrer(paramIn);
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("Integrer");
            }
        }

        public virtual ResponseBase AppelBidon()
        {
            BeforeCall("AppelBidon");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                return InnerInterface.AppelBidon();
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("AppelBidon");
            }
        }

        #endregion
        #region IServiceBase

        #endregion
    }
}
