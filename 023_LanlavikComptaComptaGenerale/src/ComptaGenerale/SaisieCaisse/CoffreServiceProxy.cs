/*
 * Binds ICoffreService through ServiceProviderHelper; construction is passed straight to the base
 * helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class CoffreServiceProxy : ServiceModel.ServiceProviderHelper<ICoffreService>
    {
        public CoffreServiceProxy() : base()
        {
        }
    }
}
