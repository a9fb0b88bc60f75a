using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IMigrationBddExecuteOneWayService" />
    /// </summary>
    public class MigrationBddExecuteOneWayServiceProxy : ServiceProviderHelper<IMigrationBddExecuteOneWayService>
    {
    }
}
