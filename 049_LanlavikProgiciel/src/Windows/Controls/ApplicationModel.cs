namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Présentation des commandes de l'application.
    /// </summary>
    public enum ApplicationModel
    {
        /// <summary>
        /// Menus traditionnels.
        /// </summary>
        Traditional,

        /// <summary>
        /// Ruban.
        /// </summary>
        Ribbon
    }
}
