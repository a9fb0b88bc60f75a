/*
 * Wraps the parameters of a VAT declaration in a context object by passing them unchanged to the
 * base context constructor.
 */
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Contexte d'une déclaration de TVA
    /// </summary>
    public class ContexteDeclarationTVA : ContexteInformationBase<ParametreDeclarationTVA>
    {
        public ContexteDeclarationTVA(ParametreDeclarationTVA parametreCalculTaux)
            : base(parametreCalculTaux)
        {
        }
    }
}
