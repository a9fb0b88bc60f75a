using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Applique à une colonne de grille (qui n'est pas un élément visuel) les valeurs des setters de son style
    /// et des styles dont il hérite ; les déclencheurs restent ceux des cellules.
    /// </summary>
    internal static class ExtendedDataGridColumnStyleHelper
    {
        /// <summary>
        /// Pose sur la colonne les valeurs des setters du style, celles du style de base d'abord.
        /// </summary>
        internal static void AppliquerStyle(DependencyObject colonne, Style style)
        {
            if (style == null)
                return;
            AppliquerStyle(colonne, style.BasedOn);
            foreach (SetterBase setterBase in style.Setters)
            {
                var setter = setterBase as Setter;
                if (setter != null && setter.Property != null && setter.Property.OwnerType.IsInstanceOfType(colonne))
                    colonne.SetValue(setter.Property, setter.Value);
            }
        }
    }
}
