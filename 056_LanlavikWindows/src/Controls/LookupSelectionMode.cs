namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de sélection d'un lookup.
    /// </summary>
    public enum LookupSelectionMode
    {
        Auto,
        Single,
        Extended
    }
}
