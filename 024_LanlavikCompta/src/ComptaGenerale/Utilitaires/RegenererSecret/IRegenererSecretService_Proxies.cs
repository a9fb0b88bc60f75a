/*
 * Passes a validation code string to the RegenererSecret operation and returns its BusinessResult.
 * It does this through three wrappers: a client-side WCF adapter, a server-side service adapter,
 * and a single-channel proxy that dispatches by method name. Each wrapper calls BeforeCall, loops
 * on attempts while OnExceptionCall allows, and calls AfterCall in a finally block, so the hooks
 * run once per invocation however many attempts are made.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret
{
    /// <summary>
    /// Client-side adapter presenting IRegenererSecretService over the WCF contract from
    /// ServiceProxyBase.
    /// </summary>
    [ServiceProxyMetadata(@"IRegenererSecretServiceDynamic_ForWCF#CO.ComptaGenerale.Contracts#Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret.IRegenererSecretService")]
    public class RegenererSecretServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRegenererSecretServiceDynamic_ForWCF>, IRegenererSecretService
    {
        /// <summary>
        /// Everything needed to reach the endpoint is handed to the base class; no field is kept
        /// here.
        /// </summary>
        public RegenererSecretServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        public virtual BusinessResult RegenererSecret(string codeValidation)
        {
            BeforeCall("RegenererSecret");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // The code string is forwarded as given, null or empty included; no check
                        // happens on this side.
                        return InnerInterface.RegenererSecret(codeValidation);
                    }
                    catch (Exception _innerEx)
                    {
                        // Returning true retries with the same string; false ends the call with
                        // the rethrow below.
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("RegenererSecret");
            }
        }
    }
    /// <summary>
    /// Server-side mirror: implements the WCF contract and forwards to the IRegenererSecretService
    /// from StandardServiceStubBase.
    /// </summary>
    [ServiceAdapterMetadata(typeof(IRegenererSecretServiceDynamic_ForWCF))]
    public class RegenererSecretService_Adapter : StandardServiceStubBase<IRegenererSecretService>, IRegenererSecretServiceDynamic_ForWCF
    {
        public virtual BusinessResult RegenererSecret(string codeValidation)
        {
            BeforeCall("RegenererSecret");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Whatever BusinessResult the implementation returns goes back over WCF
                        // unchanged.
                        return InnerInterface.RegenererSecret(codeValidation);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("RegenererSecret");
            }
        }
    }
    /// <summary>
    /// Binds the business contract to both adapter types above and names a service adapter by its
    /// full type name.
    /// </summary>
    [ServiceMetadata(@"IRegenererSecretService#CO.ComptaGenerale.Contracts#Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret.IRegenererSecretService", typeof(RegenererSecretServiceDynamic_ForWCF_Adapter), typeof(RegenererSecretService_Adapter), null, "Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret.Adapters.RegenererSecretService_Adapter")]
    public class IRegenererSecretService_Proxy : SingleChannelProxyBase, IRegenererSecretService
    {
        /// <summary>
        /// Caller, service provider and client context all go to SingleChannelProxyBase.
        /// </summary>
        public IRegenererSecretService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext): base(caller, serviceProvider, clientContext)
        {
        }
        public virtual BusinessResult RegenererSecret(string codeValidation)
        {
            BeforeCall("RegenererSecret");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // The declared type is given explicitly, so a null codeValidation still
                        // travels with its type.
                        SingleChannelCallParameter _inParam_codeValidation = new SingleChannelCallParameter(codeValidation, typeof(string), SingleChannelCallParameterModifier.In);
                        // Unlike the duplication proxy, the result comes back as CallMethod's
                        // return value rather than through out parameters. A null return casts to
                        // a null BusinessResult. A value of another type throws
                        // InvalidCastException inside the try, so OnExceptionCall handles it.
                        return (BusinessResult)CallMethod(typeof(IRegenererSecretService), "RegenererSecret", new SingleChannelCallParameter[] { _inParam_codeValidation });
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                // Runs once after the final attempt, whether it returned or threw.
                AfterCall("RegenererSecret");
            }
        }
    }
}
