namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Filtre des éléments paramétrables selon qu'ils sont des singletons
    /// </summary>
    public enum TypeFiltreSingletonSelectionElement
    {
        /// <summary>
        /// Tous les éléments
        /// </summary>
        Tous,

        /// <summary>
        /// Uniquement les singletons
        /// </summary>
        UniquementSingleton,
    }
}
