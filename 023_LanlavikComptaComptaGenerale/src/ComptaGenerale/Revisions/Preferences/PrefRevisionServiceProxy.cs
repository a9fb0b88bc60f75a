/*
 * Binds IPrefRevisionService through ServiceProviderHelper; construction is forwarded and nothing
 * else is declared.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    public class PrefRevisionServiceProxy : ServiceModel.ServiceProviderHelper<IPrefRevisionService>
    {
        public PrefRevisionServiceProxy() : base()
        {
        }
    }
}
