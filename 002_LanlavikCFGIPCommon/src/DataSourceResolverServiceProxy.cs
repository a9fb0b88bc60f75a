using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IDataSourceResolverService" />
    /// </summary>
    public class DataSourceResolverServiceProxy : ServiceProviderHelper<IDataSourceResolverService>
    {
    }
}
