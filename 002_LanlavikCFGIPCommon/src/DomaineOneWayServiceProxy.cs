using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IDomaineOneWayService" />
    /// </summary>
    public class DomaineOneWayServiceProxy : ServiceProviderHelper<IDomaineOneWayService>
    {
    }
}
