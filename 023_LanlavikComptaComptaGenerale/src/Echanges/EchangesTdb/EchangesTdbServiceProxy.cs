/*
 * Binds IEchangesTdbService through ServiceProviderHelper; the body is one constructor that
 * forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
    public class EchangesTdbServiceProxy : ServiceModel.ServiceProviderHelper<IEchangesTdbService>
    {
        public EchangesTdbServiceProxy() : base()
        {
        }
    }
}
