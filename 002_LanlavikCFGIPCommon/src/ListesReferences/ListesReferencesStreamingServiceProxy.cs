using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.ListesReferences
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IListesReferencesStreamingService" />
    /// </summary>
    public class ListesReferencesStreamingServiceProxy : ServiceProviderHelper<IListesReferencesStreamingService>
    {
    }
}
