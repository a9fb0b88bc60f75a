namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML de l'extraction comptable.
        /// </summary>
        public static class ExtracteurComptable
        {
            /// <summary>
            /// Extracteur comptable
            /// </summary>
            public static readonly string NomComposant = "ExtracteurComptable";

            /// <summary>
            /// Extracteur type compta
            /// </summary>
            public static readonly string FormuleExtraction = "FormuleExtraction";

            /// <summary>
            /// Extracteur path
            /// </summary>
            public static readonly string Path = "Path";

            /// <summary>
            /// Extracteur nbLignesMax
            /// </summary>
            public static readonly string NbLignesMax = "NbLignesMax";

            /// <summary>
            /// Extracteur mise a jour
            /// </summary>
            public static readonly string MiseAJourAuto = "MiseAJourAuto";

            /// <summary>
            /// Commande d'extraction comptable
            /// </summary>
            public static readonly string NomCommande = "ExtractionComptable";
        }
    }
}
