namespace Lanlavik.Windows.Controls.Primitives
{
    /// <summary>
    /// Mode de rendu visuel de l'application.
    /// </summary>
    public enum VisualMode
    {
        Normal
    }
}
