namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// contrat du fournisseur de données de l'initialisation de la mise à jour du dossier entp
    /// </summary>
    public interface IFournisseurInitialisationMAJDossierEntp
    {
        /// <summary>
        /// Fournir le dossier id
        /// </summary>
        /// <returns></returns>
        System.Guid FournirDossierId();

        /// <summary>
        /// Est-ce que c'est une entprise facturante ?
        /// </summary>
        /// <returns></returns>
        bool EstEntrepriseFacturante();
    }
}
