namespace Lanlavik.IO
{
    /// <summary>
    /// Ligne d'une section de fichier INI : une clé et sa valeur, un commentaire ou une ligne vide.
    /// </summary>
    public class IniItem
    {
        public IniItem(string name, string value, IniType type, string comment)
        {
            Name = name;
            Value = value;
            Type = type;
            Comment = comment;
        }

        /// <summary>
        /// Nom de la clé (null pour une ligne sans clé).
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Valeur de la clé.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Commentaire de la ligne (texte après le caractère de commentaire).
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Nature de la ligne.
        /// </summary>
        public IniType Type { get; private set; }
    }
}
