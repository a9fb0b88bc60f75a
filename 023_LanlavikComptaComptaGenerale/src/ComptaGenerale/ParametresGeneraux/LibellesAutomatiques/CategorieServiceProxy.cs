/*
 * Binds ICategorieService for automatic labels; the constructor only forwards to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class CategorieServiceProxy : ServiceModel.ServiceProviderHelper<ICategorieService>
    {
        public CategorieServiceProxy() : base()
        {
        }
    }
}
