namespace Lanlavik.Data
{
    /// <summary>
    /// Type de la donnée d'une cellule dynamique ; il décide du type de sa valeur et de son éditeur.
    /// </summary>
    public enum DynamicDataType
    {
        Undefined,
        String,
        Char,
        Integer,
        Decimal,
        Double,
        Boolean,
        Date,
        DateTime,
        Time,
        /// <summary>
        /// Durée en heures (valeur décimale).
        /// </summary>
        Hour,
        /// <summary>
        /// Clé d'une entité choisie dans une liste.
        /// </summary>
        TypedEntity,
        /// <summary>
        /// Valeur d'une énumération.
        /// </summary>
        TypedEnum,
        /// <summary>
        /// Liste de valeurs.
        /// </summary>
        Multi,
        /// <summary>
        /// Chaîne de chiffres.
        /// </summary>
        NumericString,
        /// <summary>
        /// Chemin d'une image.
        /// </summary>
        ImagePath,
        /// <summary>
        /// Éditeur propre à la cellule.
        /// </summary>
        Custom,
        /// <summary>
        /// Choix dans une liste déroulante.
        /// </summary>
        ComboBox,
    }
}
