using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Règles des valeurs des dictionnaires pour les services externes.
    /// </summary>
    public static class ValeursDicoExternalRules
    {
        /// <summary>
        /// Décode une référence de valeur (DICO(SUBDIVISION).VARIABLE_PERIODE[INDICE]) selon la syntaxe des dictionnaires.
        /// </summary>
        /// <param name="referenceValeur">Référence de la valeur</param>
        /// <returns>La description de la variable référencée</returns>
        public static DescriptionVariableV1 DecodeReferenceValeur(string referenceValeur)
        {
            DescriptionVariable description = ValeursDicoRules.DecodeSyntaxe(referenceValeur);
            return new DescriptionVariableV1
            {
                CodeDictionnaire = description.CodeDictionnaire,
                CodeVariable = description.CodeVariable,
                Subdivision = description.Subdivision,
                Periode = description.Periode,
                Indice = description.Indice
            };
        }
    }
}
