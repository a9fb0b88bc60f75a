/*
 * Binds ICategorieVenteCaisseService through ServiceProviderHelper; no members are added beyond
 * the parameterless forwarding constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class CategorieVenteCaisseServiceProxy : ServiceModel.ServiceProviderHelper<ICategorieVenteCaisseService>
    {
        public CategorieVenteCaisseServiceProxy() : base()
        {
        }
    }
}
