using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ICFGIPCommonDeviseService" />
    /// </summary>
    public class CFGIPCommonDeviseServiceProxy : ServiceProviderHelper<ICFGIPCommonDeviseService>
    {
    }
}
