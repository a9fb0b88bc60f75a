/*
 * Forwards IGroupeService.ChargerListe to a remote service through a single channel. Each
 * argument, including the out BusinessResult, is wrapped in a call parameter and passed to
 * CallMethod, and the result is cast back to the group list. Each call runs between BeforeCall and
 * AfterCall, and a failed attempt is retried for as long as OnExceptionCall allows.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Compta;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.Common;
    
    
    public class IGroupeService_Proxy : SingleChannelProxyBase, IGroupeService
    {
        public IGroupeService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        /// <summary>
        /// Loads the group list for a dossier, optionally filtered by origin; br receives the value
        /// the call writes back into its Out parameter.
        /// </summary>
        public virtual List<Lanlavik.Compta.ComptaGenerale.Common.Liste.GroupePourListe> ChargerListe(Guid dossierId, Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumGroupeOrigine? origine, out BusinessResult br)
        {
            this.BeforeCall("ChargerListe");
            try
            {
                // Counts the retries already made and is handed to OnExceptionCall, which decides
                // whether another attempt may run.
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The out argument must be assigned before it is wrapped below; it is
                        // reset on every attempt.
                        br = null;
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter origineParameter = new SingleChannelCallParameter(origine, typeof(Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumGroupeOrigine?), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter brParameter = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        object result = CallMethod(typeof(IGroupeService), "ChargerListe", new SingleChannelCallParameter[] {
                                    dossierIdParameter,
                                    origineParameter,
                                    brParameter});
                        br = ((BusinessResult)(brParameter.Value));
                        return ((List<Lanlavik.Compta.ComptaGenerale.Common.Liste.GroupePourListe>)(result));
                    }
                    catch (Exception exc)
                    {
                        // If this returns true, the loop rebuilds the parameters and calls again;
                        // if it returns false, the bare throw rethrows the original exception.
                        if (OnExceptionCall(exc, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                // Runs once per ChargerListe invocation, whether it returns or throws, not once
                // per retry.
                this.AfterCall("ChargerListe");
            }
        }
    }
}
