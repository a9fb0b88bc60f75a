/*
 * Client proxy for IArchivageReglementaireStreamingService built on SingleChannelProxyBase.
 * ConvertirFlux wraps its single parameters object with its declared type and sends it to
 * CallMethod under the name ConvertirFlux. It then casts the result to StreamResponse, inside the
 * same BeforeCall, OnExceptionCall retry and AfterCall wrapper as the other proxies.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    public class IArchivageReglementaireStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.IArchivageReglementaireStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All three constructor arguments go unchanged to SingleChannelProxyBase; the proxy keeps
        /// no fields of its own.
        /// </summary>
        public IArchivageReglementaireStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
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
                        // The declared type is ArchivageReglementaireParametersBase even when the
                        // caller passes a derived parameters object, because the wrapper takes the
                        // type from the interface signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __inline_arg_archivageReglementaireParametersBase = new Lanlavik.ServiceModel.SingleChannelCallParameter(archivageReglementaireParametersBase, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.ArchivageReglementaireParametersBase), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod finds the operation from the interface type and this name
                        // string, and the StreamResponse cast happens inside the try, so a wrong
                        // result type is handled like any other failure.
                        Lanlavik.ServiceModel.Streaming.StreamResponse __callResult = ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.IArchivageReglementaireStreamingService), "ConvertirFlux", __inline_arg_archivageReglementaireParametersBase)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
                        // Example: when OnExceptionCall(ex, 0) returns true, the counter becomes 1
                        // and the whole request, including a fresh wrapper, is sent again.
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
                // Matches the BeforeCall at the top and runs once whether the call returned or
                // rethrew.
                this.AfterCall("ConvertirFlux");
            }
        }
    }
}
