using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ISauvegardeOneWayService" />
    /// </summary>
    public class SauvegardeOneWayServiceProxy : ServiceProviderHelper<ISauvegardeOneWayService>
    {
    }
}
