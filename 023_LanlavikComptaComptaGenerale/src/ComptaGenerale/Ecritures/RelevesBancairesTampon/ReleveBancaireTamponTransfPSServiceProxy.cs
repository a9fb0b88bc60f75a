/*
 * Binds IReleveBancaireTamponTransfPSService through ServiceProviderHelper; all the class adds is
 * a parameterless constructor that forwards to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class ReleveBancaireTamponTransfPSServiceProxy : ServiceModel.ServiceProviderHelper<IReleveBancaireTamponTransfPSService>
    {
        public ReleveBancaireTamponTransfPSServiceProxy() : base()
        {
        }
    }
}
