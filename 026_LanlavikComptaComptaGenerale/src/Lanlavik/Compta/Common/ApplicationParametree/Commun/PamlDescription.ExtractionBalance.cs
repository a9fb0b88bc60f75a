namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML des extractions de balances.
        /// </summary>
        public static class ExtracteurBalance
        {
            /// <summary>
            /// Nom du composant d'extraction balance
            /// </summary>
            public static readonly string NomComposant = "ExtracteurBalance";

            /// <summary>
            /// Balance comptes auxiliaires
            /// </summary>
            public static readonly string ComptesAuxiliaires = "ComptesAuxiliaires";

            /// <summary>
            /// Commande d'extraction comptable
            /// </summary>
            public static readonly string NomCommande = "ExtractionBalance";
        }
    }
}
