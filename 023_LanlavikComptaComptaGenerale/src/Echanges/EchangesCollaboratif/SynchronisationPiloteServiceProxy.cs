/*
 * Binds ISynchronisationPiloteService through ServiceProviderHelper; no members are added beyond
 * the forwarding parameterless constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SynchronisationPiloteServiceProxy : ServiceModel.ServiceProviderHelper<ISynchronisationPiloteService>
    {
        public SynchronisationPiloteServiceProxy() : base()
        {
        }
    }
}
