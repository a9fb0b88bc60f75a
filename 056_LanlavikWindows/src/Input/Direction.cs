namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Sens de progression horizontale.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// De gauche à droite.
        /// </summary>
        ToTheRight = 0
    }
}
