namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML des extractions de module.
        /// </summary>
        public static class ExtracteurModule
        {
            /// <summary>
            /// Nom du composant d'extraction module
            /// </summary>
            public static readonly string NomComposant = "ExtracteurModule";

            /// <summary>
            /// Type du module (pour l'instant que Comptabilité)
            /// </summary>
            public static readonly string TypeModule = "TypeModule";

            /// <summary>
            /// Commande d'extraction comptable
            /// </summary>
            public static readonly string NomCommande = "ExtractionModule";
        }
    }
}
