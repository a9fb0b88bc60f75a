namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Moment où un lookup lance la recherche sur le texte saisi.
    /// </summary>
    public enum LookupSearchMode
    {
        LostFocus
    }
}
