/*
 * Exposes IParametrageSmsService by forwarding its two operations to the base's InnerInterface,
 * with the base typed by IParametrageSmsServiceDynamic_ForWCF. Each operation runs BeforeCall,
 * then retries the forwarded call while OnExceptionCall returns true for the failure and attempt
 * count, then runs AfterCall in finally.
 */
namespace Lanlavik.CFGIP.General.Sms
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class ParametrageSmsServiceDynamic_ForWCF_Adapter : 
        ServiceProxyBase<IParametrageSmsServiceDynamic_ForWCF>,
        IParametrageSmsService,
        IServiceBase
    {
        /// <summary>
        /// No logic; all four arguments go to the base constructor unchanged.
        /// </summary>
        public ParametrageSmsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<ParametersIP> LireParametresSms()
        {
            this.BeforeCall(("LireParametresSms"));
            // The attempt counter for OnExceptionCall, starting at 0 and raised only after an
            // absorbed failure.
            int num = 0;
            try
            {
                // No exit condition: a return or a rethrow are the only ways out.
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        return this.InnerInterface.LireParametresSms();
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("LireParametresSms"));
            }
        }
        
        public virtual BusinessResult EnregistreParametresSms(ParametersIP parametres)
        {
            this.BeforeCall(("EnregistreParametresSms"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // parametres is forwarded as received, null included, and a retry forwards
                        // the same instance again.
                        return this.InnerInterface.EnregistreParametresSms(parametres);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after either outcome.
                this.AfterCall(("EnregistreParametresSms"));
            }
        }
    }
}
