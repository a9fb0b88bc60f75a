/*
 * Proxy for IParametreActualisationService with a single member, which goes through the inherited
 * SingleChannelProxyBase with the same sequence as the IDossierEtalonService proxy: BeforeCall, a
 * retry loop around CallMethod governed by OnExceptionCall, and AfterCall in finally.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class IParametreActualisationService_Proxy : SingleChannelProxyBase, IParametreActualisationService, IServiceBase
    {
        public IParametreActualisationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// No arguments, so an empty parameter array is sent; the result is cast to
        /// BusinessResult&lt;List&lt;ParametreActualisation&gt;&gt;, and a failed cast is handled
        /// by the retry rule like any other exception.
        /// </summary>
        public virtual BusinessResult<List<ParametreActualisation>> ChargerListeParametreActualisation()
        {
            this.BeforeCall("ChargerListeParametreActualisation");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        return (BusinessResult<List<ParametreActualisation>>)this.CallMethod(typeof(IParametreActualisationService), "ChargerListeParametreActualisation", (new SingleChannelCallParameter[]
                        {
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeParametreActualisation");
            }
        }
    }
}
