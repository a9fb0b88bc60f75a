using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
    /// <summary>
    /// Cette classe fournit le seuil du BulkCopy pour l'import ixm
    /// </summary>
    public class FournisseurSeuilBulkCopyImportIxm : IFournisseurSeuilBulkCopy
    {
        /// <summary>
        /// Core for the class FournisseurSeuilBulkCopyImportIxm.
        /// </summary>
        [SuppressMessage("SonarQube", "S1186:ConstructorsShouldBeEmpty", Justification = "perceived to be empty by Sonar too since constructor without logic is dropped, but default constructor is needed / WO#755734")]
        public FournisseurSeuilBulkCopyImportIxm()
        {
        }

        /// <summary>
        /// Permet d'obtenir le nom du paramètre pour le seuil du bulk copy de la table compte
        /// </summary>
        /// <returns>le nom du paramètre pour le seuil du bulk copy de la table compte</returns>
        public string ObtenirNomParametreBulkCopy()
        {
            // Gives the setting's name rather than its value.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbFichierIxmProperty.Name;
        }

        /// <summary>
        /// Permet d'obtenir la limite du seuil bulk copy de la table compte
        /// </summary>
        /// <returns>la limite du seuil du bulk copy de la table compte</returns>
        public int ObtenirSeuilBulkCopy()
        {
            // Unlike the other providers, there is no 1000 fallback: an unset value gives 0, and
            // EstBulkCopyNecessaire then never selects bulk copy for the import.
            return SeuilBulkCopy.Default.LimitesBulkCopy.LimiteNbFichierIxm.GetValueOrDefault();
        }
    }
}
