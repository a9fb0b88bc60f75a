/*
 * Binds ILibelleAutomatiqueService through ServiceProviderHelper; the class declares no members
 * beyond a constructor forwarding to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class LibelleAutomatiqueServiceProxy : ServiceModel.ServiceProviderHelper<ILibelleAutomatiqueService>
    {
        public LibelleAutomatiqueServiceProxy() : base()
        {
        }
    }
}
