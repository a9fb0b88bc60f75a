namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Sélecteur d'un permutateur d'éléments.
    /// </summary>
    public enum SwapperSelector
    {
        DefaultSelector,
        Primary,
        Secondary,
        Current,
        DocumentArea
    }
}
