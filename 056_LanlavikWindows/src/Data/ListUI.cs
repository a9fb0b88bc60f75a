namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Noms des propriétés d'une liste affichée (vue de liste), pour composer les chemins de dépendance
    /// </summary>
    public static class ListUI
    {
        /// <summary>
        /// Nom de la propriété de l'élément courant de la liste
        /// </summary>
        public const string CurrentItemPropertyName = "CurrentItem";

        /// <summary>
        /// Nom de la propriété de la position courante dans la liste
        /// </summary>
        public const string CurrentPositionPropertyName = "CurrentPosition";
    }
}
