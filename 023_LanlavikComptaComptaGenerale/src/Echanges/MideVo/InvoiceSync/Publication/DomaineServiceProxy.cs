using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication
{
    /// <summary>
    /// Shares its name with ElreNex.Domaine.DomaineServiceProxy; the namespace tells them apart.
    /// </summary>
    public class DomaineServiceProxy : ServiceModel.ServiceProviderHelper<IDomaineService>
    {
        public DomaineServiceProxy() : base()
        {
        }
    }
}
