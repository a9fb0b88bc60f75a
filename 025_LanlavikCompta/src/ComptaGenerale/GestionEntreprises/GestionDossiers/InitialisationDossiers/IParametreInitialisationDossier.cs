namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat sur les paramètres d'initialisation d'un dossier.
    /// </summary>
    public interface IParametreInitialisationDossier
    {
        /// <summary>
        /// Type d'initialisation du dossier.
        /// </summary>
        TypeInitialisationDossier TypeInitialisationDossier { get; set; }
            
        /// <summary>
        /// L'entreprise crée est elle facturante ?
        /// </summary>
        bool EstEntrepriseFacturante { get; set; }
    }
}
