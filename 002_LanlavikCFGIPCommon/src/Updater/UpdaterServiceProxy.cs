using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common;
namespace Lanlavik.CFGIP.Common.Updater
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IUpdaterService" />
    /// </summary>
    public class UpdaterServiceProxy : ServiceProviderHelper<IUpdaterService>
    {
    }
}
