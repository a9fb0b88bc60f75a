namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Groupe d'un message de la barre d'état.
    /// </summary>
    public enum StatusMessageGroupEnum
    {
        /// <summary>
        /// Avertissement.
        /// </summary>
        Warning
    }
}
