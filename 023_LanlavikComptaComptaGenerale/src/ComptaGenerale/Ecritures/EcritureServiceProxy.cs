/*
 * Binds IEcritureService through ServiceProviderHelper; no state or members are declared beyond
 * the constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureServiceProxy : ServiceModel.ServiceProviderHelper<IEcritureService>
    {
        public EcritureServiceProxy() : base()
        {
        }
    }
}
