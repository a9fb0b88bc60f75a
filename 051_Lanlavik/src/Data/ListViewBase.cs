namespace Lanlavik.Data
{
    /// <summary>
    /// Marqueurs des chemins de dépendance qui traversent une liste de vues :
    /// « Liste.CurrentItem.Propriété » suit l'élément courant, « Liste[AnyItems].Propriété » suit
    /// tous les éléments.
    /// </summary>
    public static class ListViewBase
    {
        /// <summary>
        /// Inséré après le nom de la liste pour suivre l'élément courant.
        /// </summary>
        public const string DependOnCurrentItem = ".CurrentItem";

        /// <summary>
        /// Inséré après le nom de la liste pour suivre tous les éléments.
        /// </summary>
        public const string DependOnAnyItems = "[" + DependOnAnyItemsMarker + "]";

        /// <summary>
        /// Marqueur entre crochets que remplace l'index d'un élément de la liste.
        /// </summary>
        public const string DependOnAnyItemsMarker = "AnyItems";
    }
}
