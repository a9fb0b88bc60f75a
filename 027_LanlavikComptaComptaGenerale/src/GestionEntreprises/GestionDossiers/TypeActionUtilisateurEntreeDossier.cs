namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Détermine le type d'action utilisateur pour l'entrée dans un dossier
    /// </summary>
    public enum TypeActionUtilisateurEntreeDossier
    {
        /// <summary>
        /// Annulation de l'action utilisateur / Retour à la fenêtre des derniers dossiers utilisés
        /// </summary>
        Annulation,

        /// <summary>
        /// Sélection d'un dossier
        /// </summary>
        SelectionDossier,

        /// <summary>
        /// Remonté de dossier
        /// </summary>
        RemonteeDossier,

        /// <summary>
        /// Contexte hors dossier
        /// </summary>
        ContexteHorsDossier,

        /// <summary>
        /// Gestion du dossier en cours : même valeur que la sélection d'un dossier
        /// </summary>
        GererDossierEnCours = SelectionDossier
    }
}
