namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Pas de défilement d'une grille.
    /// </summary>
    public enum ScrollingStepMode
    {
        Normal,
        Stairs,
        PowerOfTwo
    }
}
