/*
 * Binds IEchangeCynebexService through ServiceProviderHelper; the class adds no logic beyond
 * calling the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    public class EchangeCynebexServiceProxy : ServiceModel.ServiceProviderHelper<IEchangeCynebexService>
    {
        public EchangeCynebexServiceProxy() : base()
        {
        }
    }
}
