namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Définit un composant de type Extracteur Balance.
    /// </summary>
    public class ExtracteurBalanceTemplate : ExtracteurComptableTemplate
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurBalanceTemplate"/>.
        /// </summary>
        public ExtracteurBalanceTemplate()
        {
            // Added after the common entries, so it is the fourth segment of the parameter;
            // written as 1 or 0 when it parses as a boolean.
            DicoPropType.Add(PamlDescription.ExtracteurBalance.ComptesAuxiliaires, typeof(bool));
        }

        /// <summary>
        /// Retourne le nom de la commande. 
        /// </summary>
        protected override string NomCommande
        {
            get
            {
                return PamlDescription.ExtracteurBalance.NomCommande;
            }
        }

        /// <summary>
        /// Retourne true si le nom est identique à celui de l'ExtracteurBalance.
        /// </summary>
        /// <param name="nom">Nom à vérifier.</param>
        /// <returns>Résultat du test.</returns>
        protected override bool VerifierEstExtracteurComptable(string nom)
        {
            // Ordinal comparison: the element name must match exactly, case included.
            return string.Equals(nom, PamlDescription.ExtracteurBalance.NomComposant, System.StringComparison.Ordinal);
        }
    }
}
