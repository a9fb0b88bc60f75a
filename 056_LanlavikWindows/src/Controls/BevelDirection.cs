namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Côté biseauté d'une <see cref="BeveledBorder"/>.
    /// </summary>
    public enum BevelDirection
    {
        None,
        Left,
        Right
    }
}
