namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Ordre d'application des convertisseurs d'un convertisseur multiple.
    /// </summary>
    public enum MultiValueConverterOption
    {
        FirstToLast,
        LastToFirst,
        First,
        Last
    }
}
