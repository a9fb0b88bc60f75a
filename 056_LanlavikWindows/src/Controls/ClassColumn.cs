namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne de la liste d'un lookup : propriété affichée et clé de ressource de son en-tête.
    /// </summary>
    public class ClassColumn
    {
        /// <summary>
        /// Nom de la propriété de l'élément de la source affichée dans la colonne.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Clé de ressource du libellé de l'en-tête de la colonne.
        /// </summary>
        public string DisplayNameKey { get; set; }
    }
}
