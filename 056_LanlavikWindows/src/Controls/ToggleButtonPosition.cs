namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Position du bouton d'ouverture d'une colonne lookup.
    /// </summary>
    public enum ToggleButtonPosition
    {
        Right
    }
}
