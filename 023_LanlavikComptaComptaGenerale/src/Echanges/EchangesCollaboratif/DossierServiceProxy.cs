/*
 * Binds ISynchroDossierService, whose name differs from this class name; the constructor only
 * forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class DossierServiceProxy : ServiceModel.ServiceProviderHelper<ISynchroDossierService>
    {
        public DossierServiceProxy() : base()
        {
        }
    }
}
