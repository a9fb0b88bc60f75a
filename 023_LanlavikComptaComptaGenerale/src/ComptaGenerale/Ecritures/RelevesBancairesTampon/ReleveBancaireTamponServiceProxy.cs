/*
 * Binds IReleveBancaireTamponService through ServiceProviderHelper; construction is forwarded
 * unchanged and no other members are declared.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class ReleveBancaireTamponServiceProxy : ServiceModel.ServiceProviderHelper<IReleveBancaireTamponService>
    {
        public ReleveBancaireTamponServiceProxy() : base()
        {
        }
    }
}
