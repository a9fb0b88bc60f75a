/*
 * Adapter implementing IDiffusionParametrageStreamingService over a ServiceProxyBase configured
 * for the IDiffusionParametrageStreamingServiceDynamic_ForWCF contract. Each of its four methods
 * forwards its single argument unchanged to the same-named method on InnerInterface and returns
 * the response as is. Every call is opened by BeforeCall with the method name, retried while
 * OnExceptionCall returns true, and closed by AfterCall in a finally block whether it returns or
 * throws. The two Charger methods take DiffusionParametrageParametres and return a StreamResponse,
 * while the two Restaurer methods take StreamParameters and return a ResponseBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public class DiffusionParametrageStreamingServiceDynamic_ForWCF_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IDiffusionParametrageStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IDiffusionParametrageStreamingService
    {
        
        /// <summary>
        /// Stores nothing itself; the endpoint configuration name, configuration file, context and
        /// service provider all go to ServiceProxyBase, which supplies the InnerInterface used by
        /// every method below.
        /// </summary>
        public DiffusionParametrageStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerDonneesAffichageDiffusionParametrage(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres parametres)
        {
            this.BeforeCall("ChargerDonneesAffichageDiffusionParametrage");
            // Counts failed attempts and is handed to OnExceptionCall; it starts at 0 on each
            // invocation, so earlier calls never affect the count.
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The response is returned without inspection; a retry happens only when
                        // the inner call throws, never because of what the returned response
                        // contains.
                        return this.InnerInterface.ChargerDonneesAffichageDiffusionParametrage(parametres);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                this.AfterCall("ChargerDonneesAffichageDiffusionParametrage");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerParametrageASauvegarder(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres parametres)
        {
            this.BeforeCall("ChargerParametrageASauvegarder");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Same forwarding pattern for the parametrage to save; only the inner
                        // method and the name given to the hooks differ.
                        return this.InnerInterface.ChargerParametrageASauvegarder(parametres);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                this.AfterCall("ChargerParametrageASauvegarder");
            }
        }
        
        /// <summary>
        /// Takes the general StreamParameters rather than DiffusionParametrageParametres, and
        /// returns a ResponseBase instead of a StreamResponse.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerProgTrv(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
        {
            this.BeforeCall("RestaurerProgTrv");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // On a retry the same parametre reference is passed again; this method
                        // does not rebuild or reset it between attempts.
                        return this.InnerInterface.RestaurerProgTrv(parametre);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace;
                            // AfterCall in the finally block still runs before the exception
                            // leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("RestaurerProgTrv");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerFeuilTrv(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
        {
            this.BeforeCall("RestaurerFeuilTrv");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.RestaurerFeuilTrv(parametre);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                this.AfterCall("RestaurerFeuilTrv");
            }
        }
    }
}
