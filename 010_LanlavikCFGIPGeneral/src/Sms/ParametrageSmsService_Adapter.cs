/*
 * Implements IParametrageSmsServiceDynamic_ForWCF on top of
 * StandardServiceStubBase<IParametrageSmsService>, forwarding both operations to the base's
 * InnerInterface. Each operation runs BeforeCall, a retry loop governed by OnExceptionCall, and
 * AfterCall in finally, matching ParametrageSmsServiceDynamic_ForWCF_Adapter with the contracts
 * reversed.
 */
namespace Lanlavik.CFGIP.General.Sms
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class ParametrageSmsService_Adapter : 
        StandardServiceStubBase<IParametrageSmsService>,
        IParametrageSmsServiceDynamic_ForWCF
    {
        public virtual BusinessResult<ParametersIP> LireParametresSms()
        {
            // Outside the try, so an exception here skips AfterCall.
            this.BeforeCall(("LireParametresSms"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        return this.InnerInterface.LireParametresSms();
                    }
                    catch (Exception exception)
                    {
                        // True repeats the call with num increased; false rethrows the original
                        // exception with its stack trace.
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
                        // The same parametres instance is handed over on every attempt.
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
                // Runs once per call, however many attempts were made.
                this.AfterCall(("EnregistreParametresSms"));
            }
        }
    }
}
