/*
 * Wraps a TiersCOParam, such as a preselected role, so SaisieTiersCOForm can pass it to ShowDialog
 * or Show.
 */
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    public class ContexteInformationTiersCO : ContexteInformationBase<TiersCOParam>
    {
        public ContexteInformationTiersCO(TiersCOParam param) 
			: base(param)
        {
        }
    }
}
