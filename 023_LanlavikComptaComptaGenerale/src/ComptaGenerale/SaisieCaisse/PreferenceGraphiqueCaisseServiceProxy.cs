/*
 * Binds IPreferenceGraphiqueCaisseService through ServiceProviderHelper; construction is forwarded
 * unchanged and no other members are declared.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class PreferenceGraphiqueCaisseServiceProxy : ServiceModel.ServiceProviderHelper<IPreferenceGraphiqueCaisseService>
    {
        public PreferenceGraphiqueCaisseServiceProxy() : base()
        {
        }
    }
}
