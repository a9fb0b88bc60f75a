/*
 * Binds IDomaineService for ElreNex; the InvoiceSync.Publication namespace holds another class
 * with the same name.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public class DomaineServiceProxy : ServiceModel.ServiceProviderHelper<IDomaineService>
    {
        public DomaineServiceProxy() : base()
        {
        }
    }
}
