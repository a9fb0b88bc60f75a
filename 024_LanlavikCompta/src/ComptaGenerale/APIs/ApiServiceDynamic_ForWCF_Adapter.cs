/*
 * Bridges the IsAlive health check between IApiService and its _ForWCF contract, in both
 * directions. ApiServiceDynamic_ForWCF_Adapter implements IApiService on a ServiceProxyBase typed
 * by the _ForWCF contract. ApiService_Adapter implements the _ForWCF contract on a
 * StandardServiceStubBase typed by IApiService. Each forwards to InnerInterface from its base
 * inside the same envelope: BeforeCall once, a retry loop ruled by OnExceptionCall, and AfterCall
 * once in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.APIs
{
    using System;
    using System.Runtime.CompilerServices;
    
    public class ApiServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IApiServiceDynamic_ForWCF>, IApiService
    {
        public ApiServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual bool IsAlive()
        {
            // Runs once before the first attempt, so retries never repeat it.
            this.BeforeCall("IsAlive");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.IsAlive();
                    }
                    catch (System.Exception ex)
                    {
                        // i counts failed attempts from zero: after the first failure
                        // OnExceptionCall sees 0, and on true the next failure passes 1; on false,
                        // throw; rethrows keeping the original stack trace.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                // Runs exactly once per IsAlive call, after a success or after the final rethrow.
                this.AfterCall("IsAlive");
            }
        }
    }
    
    public class ApiService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IApiService>, IApiServiceDynamic_ForWCF
    {
        public virtual bool IsAlive()
        {
            this.BeforeCall("IsAlive");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.IsAlive();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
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
                this.AfterCall("IsAlive");
            }
        }
    }
}
