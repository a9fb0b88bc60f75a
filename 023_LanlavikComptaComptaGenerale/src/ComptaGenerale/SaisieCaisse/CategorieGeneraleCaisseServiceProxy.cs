/*
 * Binds ICategorieGeneraleCaisseService through ServiceProviderHelper; the body is a single
 * constructor that forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class CategorieGeneraleCaisseServiceProxy : ServiceModel.ServiceProviderHelper<ICategorieGeneraleCaisseService>
    {
        public CategorieGeneraleCaisseServiceProxy() : base()
        {
        }
    }
}
