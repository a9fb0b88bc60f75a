/*
 * Binds IUtilisateurPrefService through ServiceProviderHelper; the body is a single constructor
 * forwarding to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class UtilisateurPrefServiceProxy : ServiceModel.ServiceProviderHelper<IUtilisateurPrefService>
    {
        public UtilisateurPrefServiceProxy() : base()
        {
        }
    }
}
