/*
 * Binds IFavorisService through ServiceProviderHelper; nothing is declared here beyond the
 * forwarding constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    public class FavorisServiceProxy : ServiceModel.ServiceProviderHelper<IFavorisService>
    {
        public FavorisServiceProxy() : base()
        {
        }
    }
}
