namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Présentation d'un texte XAML par un <see cref="XamlPresenter"/>.
    /// </summary>
    public enum PresentationMode
    {
        /// <summary>
        /// Le texte XAML lui-même.
        /// </summary>
        Code,

        /// <summary>
        /// Les éléments que décrit le texte XAML.
        /// </summary>
        Preview
    }
}
