/*
 * Implements IParametrageSmsService over SingleChannelProxyBase with two operations, one returning
 * and one taking a ParametersIP object. Each wraps its arguments in SingleChannelCallParameter
 * objects, calls CallMethod with the interface type and the operation name, and casts the result.
 * That work sits inside a loop that repeats while OnExceptionCall accepts the failure, with
 * BeforeCall and AfterCall bracketing the whole loop.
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

    public class IParametrageSmsService_Proxy : 
        SingleChannelProxyBase,
        IParametrageSmsService,
        IServiceBase
    {
        /// <summary>
        /// The arguments go to the base constructor unchanged.
        /// </summary>
        public IParametrageSmsService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<ParametersIP> LireParametresSms()
        {
            this.BeforeCall(("LireParametresSms"));
            // The index of the current attempt, given to OnExceptionCall; it is 0 on the first
            // failure.
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The operation takes no arguments, so an empty array is passed rather
                        // than null.
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[0];
                        // The cast is inside the try, so an unexpected result type raises an
                        // exception that OnExceptionCall sees like any other.
                        return ((BusinessResult<ParametersIP>)(this.CallMethod(typeof(IParametrageSmsService), "LireParametresSms", parameters)));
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
                        // The parametres object is tagged with typeof(ParametersIP) even when it
                        // is null.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(parametres, typeof(ParametersIP), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        return ((BusinessResult)(this.CallMethod(typeof(IParametrageSmsService), "EnregistreParametresSms", parameters)));
                    }
                    catch (Exception exception)
                    {
                        // Trace: a failure on attempt 0 with OnExceptionCall(e, 0) true sets num
                        // to 1, rebuilds the parameters and sends the save again. If
                        // OnExceptionCall then returns false, the exception is rethrown.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after success or rethrow.
                this.AfterCall(("EnregistreParametresSms"));
            }
        }
    }
}
