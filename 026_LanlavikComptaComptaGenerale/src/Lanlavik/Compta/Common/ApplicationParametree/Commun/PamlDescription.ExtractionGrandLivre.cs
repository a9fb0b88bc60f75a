namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML des extractions de grands livres.
        /// </summary>
        public static class ExtracteurGrandLivre
        {
            /// <summary>
            /// Nom du composant d'extraction grand livre
            /// </summary>
            public static readonly string NomComposant = "ExtracteurGrandLivre";

            /// <summary>
            /// Lettrage
            /// </summary>
            public static readonly string Lettrage = "Lettrage";

            /// <summary>
            /// Pointage
            /// </summary>
            public static readonly string Pointage = "Pointage";

            /// <summary>
            /// Qualifiant de mouvement
            /// </summary>
            public static readonly string Mouvement = "QualifiantMouvement";

            /// <summary>
            /// Code devise
            /// </summary>
            public static readonly string Devise = "CodeDevise";

            /// <summary>
            /// Commande d'extraction comptable
            /// </summary>
            public static readonly string NomCommande = "ExtractionGrandLivre";
        }
    }
}
