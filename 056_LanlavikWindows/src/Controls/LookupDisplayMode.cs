namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'affichage d'un lookup.
    /// </summary>
    public enum LookupDisplayMode
    {
        Default,
        AutoComplete,
        Custom,
        Date,
        Image,
        ImageOnly,
        InForm,
        TextOnly
    }
}
