/*
 * Binds IReleveBancaireStreamingService through ServiceProviderHelper; it adds nothing to the base
 * beyond a parameterless constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class ReleveBancaireStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IReleveBancaireStreamingService>
    {
        public ReleveBancaireStreamingServiceProxy() : base()
        {
        }
    }
}
