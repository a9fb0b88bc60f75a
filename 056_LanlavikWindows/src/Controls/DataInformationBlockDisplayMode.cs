namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'affichage du bandeau d'information d'une liste de données.
    /// </summary>
    public enum DataInformationBlockDisplayMode
    {
        /// <summary>
        /// Le bandeau d'information n'est pas affiché.
        /// </summary>
        None,
        /// <summary>
        /// Le bandeau d'information est affiché en information (filtres modifiés à réappliquer).
        /// </summary>
        Information,
        /// <summary>
        /// Le bandeau signale que les données affichées sont obsolètes.
        /// </summary>
        ObsoleteData
    }
}
