namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Noms des propriétés des totaux d'une liste affichée, pour composer les chemins de dépendance
    /// </summary>
    public static class ListUITotalPropertyDescriptor
    {
        /// <summary>
        /// Nom de la propriété des totaux de la liste
        /// </summary>
        public const string DataTotalPropertyName = "DataTotal";
    }
}
