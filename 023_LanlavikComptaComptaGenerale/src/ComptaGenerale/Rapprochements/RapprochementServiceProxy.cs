/*
 * Binds IRapprochementService through ServiceProviderHelper; the class adds no logic beyond
 * calling the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
    public class RapprochementServiceProxy : ServiceModel.ServiceProviderHelper<IRapprochementService>
    {
        public RapprochementServiceProxy() : base()
        {
        }
    }
}
