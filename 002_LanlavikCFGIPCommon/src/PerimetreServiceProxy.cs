using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IPerimetreService" />
    /// </summary>
    public class PerimetreServiceProxy : ServiceProviderHelper<IPerimetreService>
    {
    }
}
