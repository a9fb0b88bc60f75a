/*
 * Binds IEchangeService through ServiceProviderHelper; no members are added beyond construction.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class EchangeServiceProxy : ServiceModel.ServiceProviderHelper<IEchangeService>
    {
        public EchangeServiceProxy() : base()
        {
        }
    }
}
