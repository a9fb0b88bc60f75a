using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.ListesReferences
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IListesReferencesService" />
    /// </summary>
    public class ListesReferencesServiceProxy : ServiceProviderHelper<IListesReferencesService>
    {
    }
}
