/*
 * Adapter that exposes ICParacService on top of ServiceProxyBase<ICParacServiceDynamic_ForWCF> by
 * passing each call on to the InnerInterface held by the base class. Every method runs the same
 * sequence: BeforeCall with the operation name, then one or more attempts at the inner call, then
 * AfterCall in a finally block. When an attempt throws, OnExceptionCall gets the exception and the
 * attempt count, and its answer decides between another attempt and a rethrow. The class declares
 * no fields, so all shared state lives in the base.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class CParacServiceDynamic_ForWCF_Adapter: ServiceProxyBase<ICParacServiceDynamic_ForWCF>, ICParacService
    {
        
        
        /// <summary>
        /// All four arguments go to the base constructor unchanged, and the class adds no
        /// initialisation of its own. Whatever is done with the endpoint name and the configuration
        /// file is left to ServiceProxyBase.
        /// </summary>
        public CParacServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<List<CParac>> ChargerCparac()
        {
            // BeforeCall and AfterCall take the same literal as the method name, so renaming the
            // operation means changing both strings together. The compiler does not check either
            // of them.
            this.BeforeCall("ChargerCparac");
            try
            {
                // The loop has no exit condition of its own. It ends only when the inner call
                // returns or when the exception is rethrown below, so OnExceptionCall alone
                // decides how many retries happen.
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return ((BusinessResult<List<CParac>>)(this.InnerInterface.ChargerCparac()));
                    }
                    catch (System.Exception exception)
                    {
                        // The first failure passes 0, the next passes 1, and so on. Returning true
                        // starts a new attempt with the same arguments.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        // A bare throw rethrows the failed inner call's exception with its
                        // original stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCparac");
            }
        }
        
        public virtual BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code)
        {
            this.BeforeCall("ChargerEnregistrementCparacParCode");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // code is forwarded exactly as received, null included, and this adapter
                        // does no validation of it.
                        return ((BusinessResult<CParac>)(this.InnerInterface.ChargerEnregistrementCparacParCode(code)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerEnregistrementCparacParCode");
            }
        }
        
        public virtual BusinessResult<List<CParac>> ChargerListeCparac(List<string> listeCodes)
        {
            this.BeforeCall("ChargerListeCparac");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // The same listeCodes reference is passed on every attempt; this method
                        // neither copies the list nor checks it.
                        return ((BusinessResult<List<CParac>>)(this.InnerInterface.ChargerListeCparac(listeCodes)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCparac");
            }
        }
        
        public virtual BusinessResult EnregistrerListeCparac(List<CParac> listeParac)
        {
            this.BeforeCall("EnregistrerListeCparac");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // The result is the non-generic BusinessResult, so the call returns no
                        // payload beyond what that type carries.
                        return ((BusinessResult)(this.InnerInterface.EnregistrerListeCparac(listeParac)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCparac");
            }
        }
    }
}
