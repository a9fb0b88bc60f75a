using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Binds IElreNexActivationDossierService; adds nothing beyond the parameterless base
    /// constructor call.
    /// </summary>
    public class ElreNexActivationDossierServiceProxy : ServiceModel.ServiceProviderHelper<IElreNexActivationDossierService>
    {
        public ElreNexActivationDossierServiceProxy() : base()
        {
        }
    }
}
