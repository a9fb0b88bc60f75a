namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'affichage d'une barre d'outils.
    /// </summary>
    public enum ToolBarMode
    {
        Normal,
        Minimized
    }
}
