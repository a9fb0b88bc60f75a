/*
 * Holds the resource keys that identify analytics-setup error messages. Each public field is the
 * Racine prefix followed by the field's own name. Racine is ResourceNameComplet plus a trailing
 * dot, and ResourceNameComplet is Namespace joined to ResourceName with a dot.
 */
namespace CO.Res.Unlocalized.ComptaGenerale.Common
{
    public static class AnalytiqueErrorsCodes
    {
        private const string Namespace = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages";
        private const string ResourceName = "Erreurs";
        private const string ResourceNameComplet = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs";
        private const string Racine = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.";

        /// <summary>
        /// These fields are static readonly rather than const, so other assemblies read the value
        /// at run time instead of copying it in at compile time.
        /// </summary>
        public static readonly string CodeQuantiteAbsent = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.CodeQuantiteAbsent";
        public static readonly string QuantiteInexistante = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.QuantiteInexistante";
        public static readonly string ActiviteInexistante = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.ActiviteInexistante";
        public static readonly string ImpossibleCreerSousActivite = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.ImpossibleCreerSousActivite";
        public static readonly string ActiviteNonAffectable = "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.ActiviteNonAffectable";
    }
}
