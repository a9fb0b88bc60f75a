/*
 * Wraps a ParametreSaisieDuplicationDecoupe in a context by passing it unchanged to the generic
 * ContexteInformationBase constructor.
 */
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class ContexteSaisieDuplicationDecoupe : ContexteInformationBase<ParametreSaisieDuplicationDecoupe>
    {
        public ContexteSaisieDuplicationDecoupe(ParametreSaisieDuplicationDecoupe parametre)
            : base(parametre)
        {
        }
    }
}
