namespace Lanlavik.Windows.Controls
{
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Themes;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Permet de composer le style des contextMenu.
    /// </summary>
    public class ContextMenuStyleSelector : StyleSelector
    {
        /// <summary>
        /// Calcul le style de l'element d'Items en fonction du type.
        /// </summary>
        /// <param name="item">L'element d'item du ContextMenu.</param>
        /// <param name="container">Conteneur de la liste des elements.</param>
        /// <returns>Retourne le style calculé.</returns>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // Null tells WPF to fall back to the implicit or default style for the container.
            Style style = null;

            // Si l'item est de type Action, on charge un style de MenuItem
            if (item is Action)
            {
                // Only Action items get the themed MenuItem style; separators and submenu items
                // keep the default. A missing resource also yields null.
                style = ThemeHelper.FindResource("MenuItemStyle") as Style;
            }

            // Sinon (item est un séparateur ou un sous menu item) on retourne null (le style par défaut sera appliqué)
            return style;
        }
    }
}
