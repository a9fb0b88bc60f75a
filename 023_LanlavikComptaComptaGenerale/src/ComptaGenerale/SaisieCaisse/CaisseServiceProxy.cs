/*
 * Binds ICaisseService through ServiceProviderHelper; the constructor calls the base and declares
 * nothing else.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class CaisseServiceProxy : ServiceModel.ServiceProviderHelper<ICaisseService>
    {
        public CaisseServiceProxy() : base()
        {
        }
    }
}
