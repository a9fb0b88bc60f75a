namespace Lanlavik.Data
{
    /// <summary>
    /// État d'édition d'un objet éditable. Les écrans nomment certains états de plusieurs façons :
    /// ces noms sont des alias des états de base.
    /// </summary>
    public enum EditState
    {
        /// <summary>
        /// Aucune édition en cours : les valeurs sont celles de l'entité validée.
        /// </summary>
        None = 0,
        Committed = None,
        NotEditing = None,
        Unmodified = None,
        Unchanged = None,
        Browsing = None,
        View = None,
        Reading = None,
        Persisted = None,

        /// <summary>
        /// Édition ouverte en attente : aucune valeur n'a encore été saisie ; une annulation en sort sans effet.
        /// </summary>
        EditPending = 1,

        /// <summary>
        /// Édition en cours.
        /// </summary>
        Editing = 2,
        Edit = Editing,
        Update = Editing,

        /// <summary>
        /// Édition en cours avec au moins une valeur modifiée.
        /// </summary>
        Modified = 3,
        Updated = Modified,
        NotSaved = Modified,
        IsB_SomethingChanged = Modified,

        /// <summary>
        /// Édition d'un nouvel objet en cours d'ajout.
        /// </summary>
        Inserting = 4,
        Adding = Inserting,
        Add = Inserting,
        AddingNew = Inserting,
        New = Inserting,

        /// <summary>
        /// Objet supprimé.
        /// </summary>
        Deleted = 5
    }
}
