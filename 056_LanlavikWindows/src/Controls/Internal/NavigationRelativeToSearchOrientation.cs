namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Sens de navigation relatif à l'orientation de la recherche.
    /// </summary>
    public enum NavigationRelativeToSearchOrientation
    {
        Forward
    }
}
