/*
 * Binds IReleveBancaireTamponStreamingTransfPSService through ServiceProviderHelper; the
 * constructor calls the base constructor and declares nothing else.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class ReleveBancaireTamponStreamingTransfPSServiceProxy : ServiceModel.ServiceProviderHelper<IReleveBancaireTamponStreamingTransfPSService>
    {
        public ReleveBancaireTamponStreamingTransfPSServiceProxy() : base()
        {
        }
    }
}
