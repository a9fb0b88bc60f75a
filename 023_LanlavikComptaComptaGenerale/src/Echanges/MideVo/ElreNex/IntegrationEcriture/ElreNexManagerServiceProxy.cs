using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Binds IElreNexManagerService; the constructor only forwards to the base helper.
    /// </summary>
    public class ElreNexManagerServiceProxy : ServiceModel.ServiceProviderHelper<IElreNexManagerService>
    {
        public ElreNexManagerServiceProxy() : base()
        {
        }
    }
}
