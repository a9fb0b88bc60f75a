/*
 * Provides the error-message keys for general-account checks under the
 * "ComptaGenerale.Common.CompteGeneral." root.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class CptGeneralErrorsCode
    {
        private const string Namespace = "ComptaGenerale.Common";
        private const string ResourceName = "CompteGeneral";
        private const string ResourceNameComplet = "ComptaGenerale.Common.CompteGeneral";
        private const string Racine = "ComptaGenerale.Common.CompteGeneral.";

        public static readonly string CompteAlphaInterditEnCreation = Racine + "CompteAlphaInterditEnCreation";

        public static readonly string RadicalIncompatibleAvecCompteGeneral = Racine + "RadicalIncompatibleAvecCompteGeneral";

        public static readonly string CompteGeneralUtiliseDansModule = Racine + "CompteGeneralUtiliseDansModule";

        public static readonly string CompteAuxiliaireInterdit = Racine + "CompteAuxiliaireInterdit";

        /// <summary>
        /// Here the suffix differs from the field name. CompteInexistant yields
        /// "ComptaGenerale.Common.CompteGeneral.ErreurCompteInexistant", so the resource entry must
        /// carry the Erreur-prefixed name.
        /// </summary>
        public static readonly string CompteInexistant = Racine + "ErreurCompteInexistant";
    }
}
