using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IMigrationBddService" />
    /// </summary>
    public class MigrationBddServiceProxy : ServiceProviderHelper<IMigrationBddService>
    {
    }
}
