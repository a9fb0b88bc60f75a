/*
 * Binds IEchangesTdbStreamingService through ServiceProviderHelper; construction is passed to the
 * base and nothing else is declared.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
    public class EchangesTdbStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IEchangesTdbStreamingService>
    {
        public EchangesTdbStreamingServiceProxy() : base()
        {
        }
    }
}
