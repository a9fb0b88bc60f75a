using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common;
namespace Lanlavik.CFGIP.Common.Executable
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IProgressionTraitementService" />
    /// </summary>
    public class ProgressionTraitementServiceProxy : ServiceProviderHelper<IProgressionTraitementService>
    {
    }
}
