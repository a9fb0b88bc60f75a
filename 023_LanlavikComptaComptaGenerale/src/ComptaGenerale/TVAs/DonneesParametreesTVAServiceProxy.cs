/*
 * Binds IDonneesParametreesTVAService through ServiceProviderHelper; the class only closes the
 * generic base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class DonneesParametreesTVAServiceProxy : ServiceModel.ServiceProviderHelper<IDonneesParametreesTVAService>
    {
        public DonneesParametreesTVAServiceProxy() : base()
        {
        }
    }
}
