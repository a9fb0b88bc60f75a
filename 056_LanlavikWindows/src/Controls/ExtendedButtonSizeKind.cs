namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Taille d'un bouton étendu.
    /// </summary>
    public enum ExtendedButtonSizeKind
    {
        Normal,
        Small,
        SmallButton,
        Big,
        DatagridRow
    }
}
