namespace Lanlavik.Windows.Themes
{
    /// <summary>
    /// Mode d'affichage d'un sélecteur de date étendu.
    /// </summary>
    public enum ExtendedDatePickerDisplayMode
    {
        /// <summary>
        /// Bouton du calendrier seul.
        /// </summary>
        ButtonOnly
    }
}
