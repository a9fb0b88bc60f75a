/*
 * Binds ISynchroSauvegardeStreamingService, whose name differs from this class name; the
 * constructor only forwards to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class DossierStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ISynchroSauvegardeStreamingService>
    {
        public DossierStreamingServiceProxy() : base()
        {
        }
    }
}
