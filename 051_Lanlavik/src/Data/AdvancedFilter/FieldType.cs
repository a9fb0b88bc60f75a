namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Type de la valeur d'un champ de filtre ; il décide des critères et de la saisie proposés.
    /// </summary>
    public enum FieldType
    {
        Unknown,
        String,
        Integer,
        Decimal,
        Boolean,
        Date,
        DateTime,
        Time,
    }
}
