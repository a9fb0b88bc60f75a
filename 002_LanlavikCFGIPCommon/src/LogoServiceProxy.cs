using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ILogoService" />
    /// </summary>
    public class LogoServiceProxy : ServiceProviderHelper<ILogoService>
    {
    }
}
