/*
 * Binds IReleveBancaireFournisseurService through ServiceProviderHelper; the class body holds only
 * a constructor that forwards to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class ReleveBancaireFournisseurServiceProxy : ServiceModel.ServiceProviderHelper<IReleveBancaireFournisseurService>
    {
        public ReleveBancaireFournisseurServiceProxy() : base()
        {
        }
    }
}
