/*
 * Binds IEchangesIpaService through ServiceProviderHelper; its only member is a forwarding
 * constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa
{
    public class EchangesIpaServiceProxy : ServiceModel.ServiceProviderHelper<IEchangesIpaService>
    {
        public EchangesIpaServiceProxy() : base()
        {
        }
    }
}
