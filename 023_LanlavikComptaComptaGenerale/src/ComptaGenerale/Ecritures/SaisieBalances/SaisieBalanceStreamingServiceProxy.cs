/*
 * Binds ISaisieBalanceStreamingService through ServiceProviderHelper; the class only closes the
 * generic base over that contract type.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances
{
    public class SaisieBalanceStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ISaisieBalanceStreamingService>
    {
        public SaisieBalanceStreamingServiceProxy() : base()
        {
        }
    }
}
