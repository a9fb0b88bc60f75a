namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Propriété affichée par une colonne de la liste d'un lookup, avec son libellé.
    /// </summary>
    public class PropertyName
    {
        /// <summary>
        /// Nom de la propriété de l'élément de la source.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Libellé de l'en-tête de la colonne.
        /// </summary>
        public string DisplayName { get; set; }
    }
}
