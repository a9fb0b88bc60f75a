/*
 * Binds IEchangePrestService through ServiceProviderHelper; the class declares only a constructor
 * that calls the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
    public class EchangePrestServiceProxy : ServiceModel.ServiceProviderHelper<IEchangePrestService>
    {
        public EchangePrestServiceProxy() : base()
        {
        }
    }
}
