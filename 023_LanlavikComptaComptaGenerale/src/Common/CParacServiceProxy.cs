/*
 * Binds ICParacService through ServiceProviderHelper; adds no members beyond the forwarding
 * constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class CParacServiceProxy : ServiceModel.ServiceProviderHelper<ICParacService>
    {
        public CParacServiceProxy() : base()
        {
        }
    }
}
