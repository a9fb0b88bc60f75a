namespace Lanlavik.Data
{
    /// <summary>
    /// État d'édition d'un objet éditable.
    /// </summary>
    public enum EditState
    {
        /// <summary>
        /// Aucune édition en cours : les valeurs sont celles de l'entité validée.
        /// </summary>
        None,

        /// <summary>
        /// Édition ouverte en attente : aucune valeur n'a encore été saisie ; une annulation en sort sans effet.
        /// </summary>
        EditPending,

        /// <summary>
        /// Édition en cours.
        /// </summary>
        Editing,

        /// <summary>
        /// Édition en cours avec au moins une valeur modifiée.
        /// </summary>
        Modified,

        /// <summary>
        /// Édition d'un nouvel objet en cours d'ajout.
        /// </summary>
        New,

        /// <summary>
        /// Objet supprimé.
        /// </summary>
        Deleted
    }
}
