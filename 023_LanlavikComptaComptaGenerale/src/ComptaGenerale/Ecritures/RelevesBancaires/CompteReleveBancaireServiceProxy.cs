/*
 * Binds ILienCompteCompteBancaireService, a contract whose name differs from this class name; the
 * constructor only forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class CompteReleveBancaireServiceProxy : ServiceModel.ServiceProviderHelper<ILienCompteCompteBancaireService>
    {
        public CompteReleveBancaireServiceProxy() : base()
        {
        }
    }
}
