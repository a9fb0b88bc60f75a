/*
 * Sets the input rules for the Decoupe field once, in the static constructor, taking its allowed
 * characters and maximum length from CodeActiviteRules.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieDuplicationDecoupe
{
    public partial class DuplicationDecoupeUIView
    {
        static DuplicationDecoupeUIView()
        {
            InitialiserRulesSaisie();
        }

        /// <summary>
        /// Initialiser les rules de saisie sur la vue
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // These settings go on the shared static property object, so they apply to every
            // instance of this view.
            DecoupeProperty.FilterChar = CodeActiviteRules.FILTERCHARDEFAUT;
            DecoupeProperty.MaxLength = CodeActiviteRules.TAILLEDECOUPE;
        }
    }
}
