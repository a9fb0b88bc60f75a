/*
 * Holds the feature names that can be given on the command line, as static readonly strings. Most
 * values repeat the field name exactly, but a few do not, so compare against the value and never
 * against the field name.
 */
namespace Lanlavik.Compta.Common
{
    public static class CstLigneCommandeFonctionnalite
    {
        public static readonly string LETTRAGE = "LETTRAGE";
        public static readonly string LETTRAGEGI = "LETTRAGEGI";
        public static readonly string PLANCOMPTABLE = "PLANCOMPTABLE";
        public static readonly string SAISIEEXERCICES = "SAISIEEXERCICES";
        public static readonly string CLOTUREEXERCICES = "CLOTUREEXERCICES";
        public static readonly string CLOTUREEXERCICESGCGI = "CLOTUREEXERCICESGCGI";
        public static readonly string OUVRIREXERCICEGC = "OUVRIREXERCICEGC";
        public static readonly string DECLARATIONTVA = "DECLARATIONTVA";
        public static readonly string PARAMJOURNAUX = "PARAMJOURNAUX";
        public static readonly string PARAMCODESTVA = "PARAMCODESTVA";
        public static readonly string PARAMACTIVITES = "PARAMACTIVITES";
        /// <summary>
        /// The value differs from the field name: INTERFSPECIFIQUE stands for the token "SPECIF".
        /// </summary>
        public static readonly string INTERFSPECIFIQUE = "SPECIF";
        public static readonly string PARAMISANETCOMPTA = "PARAMISANETCOMPTA";
        public static readonly string PARAMCOMPTACOLLABORATIF = "PARAMCOMPTACOLLABORATIF";
        /// <summary>
        /// From here on the values use underscores that the field names drop. LOADTEST_PARAMETERS
        /// maps to the singular "LOAD_TEST_PARAMETER", with no trailing S.
        /// </summary>
        public static readonly string INITENTREPRISE = "INIT_ENTREPRISE";
        public static readonly string LOADTEST = "LOAD_TEST";
        public static readonly string LOADTEST_PARAMETERS = "LOAD_TEST_PARAMETER";
        public static readonly string LOADTEST_DURATION = "LOAD_TEST_DURATION";
    }
}
