/*
 * Binds IReglementService through ServiceProviderHelper; the body is one constructor that forwards
 * to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ReglementServiceProxy : ServiceModel.ServiceProviderHelper<IReglementService>
    {
        public ReglementServiceProxy() : base()
        {
        }
    }
}
