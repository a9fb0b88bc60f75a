using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IGestionBase" />
    /// </summary>
    public class GestionBaseProxy : ServiceProviderHelper<IGestionBase>
    {
    }
}
