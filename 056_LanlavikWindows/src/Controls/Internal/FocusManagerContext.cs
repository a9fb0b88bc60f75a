using System.Windows;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Élément qui avait le focus, mémorisé pour y revenir : l'élément et la donnée qu'il présentait.
    /// </summary>
    public class FocusManagerContext
    {
        /// <summary>
        /// Élément qui avait le focus.
        /// </summary>
        public DependencyObject Element { get; set; }

        /// <summary>
        /// Donnée présentée par l'élément (ligne d'une grille par exemple).
        /// </summary>
        public object DataItem { get; set; }
    }
}
