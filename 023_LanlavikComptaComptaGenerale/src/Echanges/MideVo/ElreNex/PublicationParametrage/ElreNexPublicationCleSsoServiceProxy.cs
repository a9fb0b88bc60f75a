using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Binds IElreNexPublicationCleSsoService; the class body only forwards construction to the
    /// base.
    /// </summary>
    public class ElreNexPublicationCleSsoServiceProxy : ServiceModel.ServiceProviderHelper<IElreNexPublicationCleSsoService>
    {
        public ElreNexPublicationCleSsoServiceProxy() : base()
        {
        }
    }
}
