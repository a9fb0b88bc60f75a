namespace Lanlavik.Windows.Themes
{
    /// <summary>
    /// Mode d'affichage d'un sélecteur de date étendu.
    /// </summary>
    public enum ExtendedDatePickerDisplayMode
    {
        /// <summary>
        /// Zone de saisie et bouton du calendrier.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Bouton du calendrier seul.
        /// </summary>
        ButtonOnly
    }
}
