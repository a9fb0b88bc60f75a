/*
 * Implements ICTIService on SingleChannelProxyBase. Each operation is named as a string, and its
 * arguments are packed into SingleChannelCallParameter objects for CallMethod. The returned object
 * is then cast back to the contract's result type. Around each call runs the same BeforeCall,
 * retry loop and AfterCall sequence that the adapters use.
 */
namespace Lanlavik.CFGIP.General.CTI
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.ServiceModel;

    public class ICTIService_Proxy : SingleChannelProxyBase, ICTIService, IServiceBase
    {
        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase.
        /// </summary>
        public ICTIService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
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
                        // The operation name is a plain string that is checked only at run time,
                        // so it must match the ICTIService member exactly. An operation with no
                        // arguments gets an empty array, not null. A failed cast of the result
                        // throws inside the try and reaches OnExceptionCall like any other
                        // failure.
                        return (BusinessResult<ParametrageCTI>) base.CallMethod(typeof(ICTIService), "LireParametresCti", new SingleChannelCallParameter[0]);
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
                        // Each argument records its value, its declared type and the In modifier.
                        // The array is rebuilt on every attempt, always holding the same
                        // parametres instance.
                        return (BusinessResult) base.CallMethod(typeof(ICTIService), "EnregistreParametresCti", new SingleChannelCallParameter[] { new SingleChannelCallParameter(parametres, typeof(ParametrageCTI), SingleChannelCallParameterModifier.In) });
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
