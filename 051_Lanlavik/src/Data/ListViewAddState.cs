namespace Lanlavik.Data
{
    /// <summary>
    /// Nature d'un ajout dans une liste de vues : elle décide de l'édition dans laquelle entre
    /// l'élément ajouté.
    /// </summary>
    public enum ListViewAddState
    {
        /// <summary>
        /// Aucun ajout en cours.
        /// </summary>
        None,

        /// <summary>
        /// Ajout standard par la vue de collection.
        /// </summary>
        Standard,

        /// <summary>
        /// Ajout d'un nouvel élément : l'élément entre en édition de création.
        /// </summary>
        Add,

        /// <summary>
        /// Ajout d'une entité existante : l'élément entre en édition ordinaire.
        /// </summary>
        AddRange,

        /// <summary>
        /// Insertion par lot, sans notification élément par élément.
        /// </summary>
        BatchInsert,

        /// <summary>
        /// Ajout validé aussitôt, sans édition en attente.
        /// </summary>
        Committed,

        /// <summary>
        /// Insertion d'un élément en attente d'une valeur.
        /// </summary>
        PendingAdding,

        /// <summary>
        /// Remplissage d'une liste de navigation.
        /// </summary>
        Fill
    }
}
