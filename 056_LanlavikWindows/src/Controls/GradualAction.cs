namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Action graduelle d'un bouton de défilement.
    /// </summary>
    public enum GradualAction
    {
        Increment,
        Decrement
    }
}
