/*
 * Binds IDonneesComptableStreamingService through ServiceProviderHelper; the constructor only
 * forwards to the base and adds no members.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class DonneesComptableStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IDonneesComptableStreamingService>
    {
        public DonneesComptableStreamingServiceProxy() : base()
        {
        }
    }
}
