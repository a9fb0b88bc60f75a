namespace Lanlavik.Data
{
    /// <summary>
    /// Sauvegarde des données d'un module avant modification, pour pouvoir les rétablir à l'annulation.
    /// </summary>
    public enum BackupType
    {
        /// <summary>
        /// Aucune sauvegarde.
        /// </summary>
        None,
        /// <summary>
        /// Copie de toutes les données.
        /// </summary>
        All,
        /// <summary>
        /// Copie des seules données de l'élément courant.
        /// </summary>
        Light,
        /// <summary>
        /// Valeurs d'origine retenues propriété par propriété.
        /// </summary>
        PropertyWise,
        /// <summary>
        /// Copie prise au chargement des données.
        /// </summary>
        BeforeLoad,
        /// <summary>
        /// Copie des éléments modifiés.
        /// </summary>
        Modify,
        /// <summary>
        /// Les éléments ajoutés sont supprimés à l'annulation.
        /// </summary>
        DeleteAdded,
        /// <summary>
        /// Copie des éléments déjà enregistrés.
        /// </summary>
        Existing,
        /// <summary>
        /// Les données sont enregistrées avant modification.
        /// </summary>
        Save,
        /// <summary>
        /// Les données sont relues depuis la source à l'annulation.
        /// </summary>
        Sync,
    }
}
