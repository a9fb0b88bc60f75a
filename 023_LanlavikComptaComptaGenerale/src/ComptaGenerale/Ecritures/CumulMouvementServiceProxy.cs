/*
 * Binds ICumulMouvementService through ServiceProviderHelper; the body declares only a constructor
 * that forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class CumulMouvementServiceProxy : ServiceModel.ServiceProviderHelper<ICumulMouvementService>
    {
        public CumulMouvementServiceProxy() : base()
        {
        }
    }
}
