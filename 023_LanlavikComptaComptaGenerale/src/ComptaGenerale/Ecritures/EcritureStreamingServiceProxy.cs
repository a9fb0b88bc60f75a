/*
 * Binds IEcritureStreamingService through ServiceProviderHelper; the class only closes the generic
 * base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IEcritureStreamingService>
    {
        public EcritureStreamingServiceProxy() : base()
        {
        }
    }
}
