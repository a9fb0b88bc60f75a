/*
 * Binds IReglementStreamingService through ServiceProviderHelper; the class declares only a
 * constructor that calls the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ReglementStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IReglementStreamingService>
    {
        public ReglementStreamingServiceProxy() : base()
        {
        }
    }
}
