/*
 * Binds IEchangePrestStreamingService through ServiceProviderHelper; the class only closes the
 * generic base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
    public class EchangePrestStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IEchangePrestStreamingService>
    {
        public EchangePrestStreamingServiceProxy() : base()
        {
        }
    }
}
