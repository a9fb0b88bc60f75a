namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'affichage d'un permutateur d'éléments.
    /// </summary>
    public enum SwapperMode
    {
        SinglePanel,
        DoublePanel,
        Double,
        FloatingPanel,
        CutView
    }
}
