namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Collection d'entités rattachée à la liste de vues qui la présente.
    /// </summary>
    internal interface IEntityCollection
    {
        /// <summary>
        /// Liste de vues propriétaire de la collection.
        /// </summary>
        IListViewInternal Owner { get; set; }
    }
}
