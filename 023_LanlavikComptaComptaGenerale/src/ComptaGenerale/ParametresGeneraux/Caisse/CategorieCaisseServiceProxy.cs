/*
 * Binds ICategorieCaisseService through ServiceProviderHelper; the class only closes the generic
 * base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    public class CategorieCaisseServiceProxy : ServiceModel.ServiceProviderHelper<ICategorieCaisseService>
    {
        public CategorieCaisseServiceProxy() : base()
        {
        }
    }
}
