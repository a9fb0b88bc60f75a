namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Type du texte saisi ou affiché par un composant : il fixe son format et les caractères acceptés.
    /// </summary>
    public enum TextType
    {
        Default,
        String,
        Decimal,
        Double,
        Integer,
        Date,
        Time
    }
}
