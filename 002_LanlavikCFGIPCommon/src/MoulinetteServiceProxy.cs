using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IMoulinetteService" />
    /// </summary>
    public class MoulinetteServiceProxy : ServiceProviderHelper<IMoulinetteService>
    {
    }
}
