/*
 * Binds IEcriturePrefUtilisateurService for entry preferences; the constructor forwards to the
 * base helper and declares nothing else.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    public class EcriturePrefUtilisateurServiceProxy : ServiceModel.ServiceProviderHelper<IEcriturePrefUtilisateurService>
    {
        public EcriturePrefUtilisateurServiceProxy() : base()
        {
        }
    }
}
