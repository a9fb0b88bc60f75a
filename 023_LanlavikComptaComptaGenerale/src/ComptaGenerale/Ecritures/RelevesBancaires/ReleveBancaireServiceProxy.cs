/*
 * Binds IReleveBancaireService through ServiceProviderHelper; the class declares no members beyond
 * a forwarding constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class ReleveBancaireServiceProxy : ServiceModel.ServiceProviderHelper<IReleveBancaireService>
    {
        public ReleveBancaireServiceProxy() : base()
        {
        }
    }
}
