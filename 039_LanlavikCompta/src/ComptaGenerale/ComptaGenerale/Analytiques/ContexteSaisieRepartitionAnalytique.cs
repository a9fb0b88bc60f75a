/*
 * Wraps a ParametreSaisieRepartitionAnalytique in the shared context base, passing it straight to
 * the base constructor without adding members.
 */
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public class ContexteSaisieRepartitionAnalytique : ContexteInformationBase<ParametreSaisieRepartitionAnalytique>
    {
        public ContexteSaisieRepartitionAnalytique(ParametreSaisieRepartitionAnalytique parametre)
            : base(parametre)
        {
        }
    }
}
