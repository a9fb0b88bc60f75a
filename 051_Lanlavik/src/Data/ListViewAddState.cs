namespace Lanlavik.Data
{
    /// <summary>
    /// Nature d'un ajout dans une liste de vues : elle décide de l'édition dans laquelle entre
    /// l'élément ajouté. Les écrans nomment certaines natures de plusieurs façons : ces noms sont
    /// des alias des natures de base.
    /// </summary>
    public enum ListViewAddState
    {
        /// <summary>
        /// Aucun ajout en cours.
        /// </summary>
        None = 0,

        /// <summary>
        /// Ajout standard par la vue de collection.
        /// </summary>
        Standard = 1,
        Before = Standard,
        BeforeOrAfter = Standard,

        /// <summary>
        /// Ajout d'un nouvel élément : l'élément entre en édition de création.
        /// </summary>
        Add = 2,
        New = Add,

        /// <summary>
        /// Ajout d'une entité existante : l'élément entre en édition ordinaire.
        /// </summary>
        AddRange = 3,
        Edit = AddRange,
        Edited = AddRange,
        Modified = AddRange,

        /// <summary>
        /// Insertion par lot, sans notification élément par élément.
        /// </summary>
        BatchInsert = 4,

        /// <summary>
        /// Ajout validé aussitôt, sans édition en attente.
        /// </summary>
        Committed = 5,
        Added = Committed,
        DirectAdd = Committed,
        KeepCurrent = Committed,
        PostCurrent = Committed,

        /// <summary>
        /// Insertion d'un élément en attente d'une valeur.
        /// </summary>
        PendingAdding = 6,

        /// <summary>
        /// Remplissage d'une liste de navigation.
        /// </summary>
        Fill = 7
    }
}
