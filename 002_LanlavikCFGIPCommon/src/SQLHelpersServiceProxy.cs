using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ISQLHelpersService" />
    /// </summary>
    public class SQLHelpersServiceProxy : ServiceProviderHelper<ISQLHelpersService>
    {
    }
}
