/*
 * Client proxy for IApiService that sends IsAlive through a single-channel caller, naming the
 * contract type and the method, then casts the untyped result back to bool. The call sits in the
 * same BeforeCall, OnExceptionCall retry and AfterCall envelope as the adapters.
 */
namespace Lanlavik.Compta.ComptaGenerale.APIs
{
    using System;
    using System.Runtime.CompilerServices;
    
    public class IApiService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IApiService
    {
        public IApiService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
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
                        // IsAlive takes no arguments, so an empty parameter array is sent, rebuilt
                        // on each attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] emptyArgs = new Lanlavik.ServiceModel.SingleChannelCallParameter[0];
                        // Unboxing to bool throws if CallMethod returns null or a non-bool value;
                        // that exception lands in the catch below and goes through OnExceptionCall
                        // like any other failure.
                        return ((bool)(this.CallMethod(typeof(IApiService), "IsAlive", emptyArgs)));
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
