/*
 * Binds IReleveCaisseService through ServiceProviderHelper; the parameterless constructor only
 * calls the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class ReleveCaisseServiceProxy : ServiceModel.ServiceProviderHelper<IReleveCaisseService>
    {
        public ReleveCaisseServiceProxy() : base()
        {
        }
    }
}
