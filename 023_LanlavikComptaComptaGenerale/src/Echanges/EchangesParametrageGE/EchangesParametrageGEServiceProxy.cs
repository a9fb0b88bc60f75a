/*
 * Binds IEchangesParametrageGEService through ServiceProviderHelper; the constructor only forwards
 * to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE
{
    public class EchangesParametrageGEServiceProxy : ServiceModel.ServiceProviderHelper<IEchangesParametrageGEService>
    {
        public EchangesParametrageGEServiceProxy() : base()
        {
        }
    }
}
