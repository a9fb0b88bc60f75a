/*
 * Exposes the CTI settings operations under the ICTIService contract by forwarding each one to the
 * InnerInterface held by ServiceProxyBase<ICTIServiceDynamic_ForWCF>. Both methods follow the same
 * sequence: BeforeCall with the operation name, then a loop that retries the inner call while
 * OnExceptionCall accepts the failure, then AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.General.CTI
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class CTIServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICTIServiceDynamic_ForWCF>, ICTIService, IServiceBase
    {
        /// <summary>
        /// Hands the endpoint configuration name, WCF configuration file, client context and
        /// service provider to ServiceProxyBase unchanged; the class keeps no state of its own.
        /// </summary>
        public CTIServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult<ParametrageCTI> LireParametresCti()
        {
            base.BeforeCall("LireParametresCti");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LireParametresCti();
                    }
                    catch (Exception exception)
                    {
                        // OnExceptionCall gets the exception and the number of attempts that
                        // already failed: 0 on the first failure, 1 on the second. True loops back
                        // for another attempt; false rethrows with throw;, which keeps the
                        // original stack trace.
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("LireParametresCti");
            }
        }

        public virtual BusinessResult EnregistreParametresCti(ParametrageCTI parametres)
        {
            base.BeforeCall("EnregistreParametresCti");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistreParametresCti(parametres);
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistreParametresCti");
            }
        }
    }
}
