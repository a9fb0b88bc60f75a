/*
 * Binds ICptReleveBancaireService through ServiceProviderHelper; the parameterless constructor
 * hands construction to the base unchanged.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class CptReleveBancaireServiceProxy : ServiceModel.ServiceProviderHelper<ICptReleveBancaireService>
    {
        public CptReleveBancaireServiceProxy() : base()
        {
        }
    }
}
