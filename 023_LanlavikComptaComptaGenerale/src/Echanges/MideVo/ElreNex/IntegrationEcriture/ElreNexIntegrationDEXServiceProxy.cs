using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Binds IElreNexIntegrationDEXService; kept separate from the manager proxy in this
    /// namespace.
    /// </summary>
    public class ElreNexIntegrationDEXServiceProxy : ServiceModel.ServiceProviderHelper<IElreNexIntegrationDEXService>
    {
        public ElreNexIntegrationDEXServiceProxy() : base()
        {
        }
    }
}
