using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IDomaineService" />
    /// </summary>
    public class DomaineServiceProxy : ServiceProviderHelper<IDomaineService>
    {
    }
}
