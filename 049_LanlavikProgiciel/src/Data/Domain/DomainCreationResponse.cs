namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Choix fait au démarrage quand aucun domaine n'est disponible.
    /// </summary>
    public enum DomainCreationResponse
    {
        /// <summary>
        /// Aucun choix.
        /// </summary>
        Empty,

        /// <summary>
        /// Création d'un domaine.
        /// </summary>
        Creation,

        /// <summary>
        /// Restauration d'une sauvegarde.
        /// </summary>
        Restoration,

        /// <summary>
        /// Conversion d'une base existante.
        /// </summary>
        Conversion,

        /// <summary>
        /// Démarrage annulé.
        /// </summary>
        Cancel,

        /// <summary>
        /// Nouveau domaine, sans question.
        /// </summary>
        NewDomain,

        /// <summary>
        /// Ouvrir l'écran de sélection.
        /// </summary>
        OpenSelectionForm,

        /// <summary>
        /// Configurer à partir de l'assistant de base.
        /// </summary>
        ConfigureFromBaseWizard
    }
}
