/*
 * Information context bound to a ContexteRapprochement; it adds no members of its own and passes
 * the given context straight to ContexteInformationBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
    using Lanlavik.Compta.Common.Contextes;

    public class ContexteInformationRapprochement : ContexteInformationBase<ContexteRapprochement>
    {
        #region Constructeur

        public ContexteInformationRapprochement(ContexteRapprochement contexte)
            : base(contexte)
        {}

        #endregion

    }
}
