/*
 * Binds ITraitementService through ServiceProviderHelper; the constructor only passes construction
 * on to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class TraitementServiceProxy : ServiceModel.ServiceProviderHelper<ITraitementService>
    {
        public TraitementServiceProxy() : base()
        {
        }
    }
}
