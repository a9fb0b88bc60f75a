/*
 * Binds IPrefEdiService through ServiceProviderHelper; the class adds nothing beyond a forwarding
 * constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    public class PrefEdiServiceProxy : ServiceModel.ServiceProviderHelper<IPrefEdiService>
    {
        public PrefEdiServiceProxy() : base()
        {
        }
    }
}
