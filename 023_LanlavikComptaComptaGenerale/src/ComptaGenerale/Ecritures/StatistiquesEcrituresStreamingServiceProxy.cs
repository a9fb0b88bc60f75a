/*
 * Binds IStatistiquesEcrituresStreamingService through ServiceProviderHelper; the constructor
 * forwards to the base and the class declares nothing more.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class StatistiquesEcrituresStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IStatistiquesEcrituresStreamingService>
    {
        public StatistiquesEcrituresStreamingServiceProxy() : base()
        {
        }
    }
}
