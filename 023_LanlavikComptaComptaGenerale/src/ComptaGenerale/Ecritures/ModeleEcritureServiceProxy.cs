/*
 * Binds IModeleEcritureService through ServiceProviderHelper; construction is passed straight to
 * the base with no arguments.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class ModeleEcritureServiceProxy : ServiceModel.ServiceProviderHelper<IModeleEcritureService>
    {
        public ModeleEcritureServiceProxy() : base()
        {
        }
    }
}
