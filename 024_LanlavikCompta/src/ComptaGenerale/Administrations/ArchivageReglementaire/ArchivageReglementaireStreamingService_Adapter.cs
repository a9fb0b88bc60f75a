/*
 * The counterpart of the WCF-facing adapter: a StandardServiceStubBase over
 * IArchivageReglementaireStreamingService that implements the
 * IArchivageReglementaireStreamingServiceDynamic_ForWCF contract. ConvertirFlux forwards its
 * parameters to InnerInterface and returns its StreamResponse, inside the BeforeCall,
 * OnExceptionCall retry and AfterCall wrapper.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Declares no constructor, so only the implicit parameterless one exists, and it relies on
    /// StandardServiceStubBase having an accessible parameterless constructor.
    /// </summary>
    public class ArchivageReglementaireStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.IArchivageReglementaireStreamingService>, Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire.IArchivageReglementaireStreamingServiceDynamic_ForWCF
    {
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
                        // The stream is passed through untouched; the adapter neither reads nor
                        // closes it.
                        Lanlavik.ServiceModel.Streaming.StreamResponse __callResult = ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.InnerInterface.ConvertirFlux(archivageReglementaireParametersBase)));
                        return __callResult;
                    }
                    catch (System.Exception __methodCallException)
                    {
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
                // Called once per call, after either a return or the final rethrow.
                this.AfterCall("ConvertirFlux");
            }
        }
    }
}
