using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IApplicationInitializationService" />
    /// </summary>
    public class ApplicationInitializationServiceProxy : ServiceProviderHelper<IApplicationInitializationService>
    {
    }
}
