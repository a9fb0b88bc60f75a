using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ISauvegardeService" />
    /// </summary>
    public class SauvegardeServiceProxy : ServiceProviderHelper<ISauvegardeService>
    {
    }
}
