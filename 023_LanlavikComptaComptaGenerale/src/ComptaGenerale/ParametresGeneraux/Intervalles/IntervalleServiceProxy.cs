/*
 * Binds IIntervalleService through ServiceProviderHelper; the body is a single constructor that
 * calls the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public class IntervalleServiceProxy : ServiceModel.ServiceProviderHelper<IIntervalleService>
    {
        public IntervalleServiceProxy() : base()
        {
        }
    }
}
