/*
 * Binds IDonneesGiService through ServiceProviderHelper; its only member is a constructor that
 * calls the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class DonneesGiServiceProxy : ServiceModel.ServiceProviderHelper<IDonneesGiService>
    {
        public DonneesGiServiceProxy() : base()
        {
        }
    }
}
