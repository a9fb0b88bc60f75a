/*
 * Client-side adapter that offers IArchivageReglementaireStreamingService on top of a
 * ServiceProxyBase typed for the IArchivageReglementaireStreamingServiceDynamic_ForWCF contract.
 * Its single operation, ConvertirFlux, passes its argument straight to the base's InnerInterface
 * and returns the StreamResponse as received. The call runs inside the same BeforeCall,
 * OnExceptionCall retry and AfterCall wrapper used by the proxies.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    public class ArchivageReglementaireStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.IArchivageReglementaireStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.IArchivageReglementaireStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Stores nothing itself. The endpoint configuration name, the WCF configuration file, the
        /// client context and the service provider all go to ServiceProxyBase.
        /// </summary>
        public ArchivageReglementaireStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ConvertirFlux(Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.ArchivageReglementaireParametersBase archivageReglementaireParametersBase)
        {
            this.BeforeCall("ConvertirFlux");
            try
            {
                int __methodCallCount = 0;
                while (true)
                {
                    try
                    {
                        // Nothing here reads, copies or disposes the StreamResponse; it goes back
                        // to the caller exactly as InnerInterface returned it.
                        Lanlavik.ServiceModel.Streaming.StreamResponse __callResult = ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.InnerInterface.ConvertirFlux(archivageReglementaireParametersBase)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        // A retry calls InnerInterface.ConvertirFlux again with the same
                        // parameters object.
                        if (this.OnExceptionCall(__methodCallException, __methodCallCount))
                        {
                            __methodCallCount = (__methodCallCount + 1);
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
                this.AfterCall("ConvertirFlux");
            }
        }
    }
}
