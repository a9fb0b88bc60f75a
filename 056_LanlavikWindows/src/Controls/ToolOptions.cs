using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Options de présentation des actions de la barre d'outils : action présentée comme un onglet, en-tête
    /// d'onglet affiché, icône par défaut d'une action qui n'en donne pas.
    /// </summary>
    public static class ToolOptions
    {
        /// <summary>
        /// Identifie la propriété attachée IsTab.
        /// </summary>
        public static readonly DependencyProperty IsTabProperty =
            DependencyProperty.RegisterAttached("IsTab", typeof(bool), typeof(ToolOptions), new PropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété attachée ShowTabHeader.
        /// </summary>
        public static readonly DependencyProperty ShowTabHeaderProperty =
            DependencyProperty.RegisterAttached("ShowTabHeader", typeof(bool), typeof(ToolOptions), new PropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété attachée DefaultIconSourcePath : chemin de l'icône donnée à une action sans icône.
        /// </summary>
        public static readonly DependencyProperty DefaultIconSourcePathProperty =
            DependencyProperty.RegisterAttached("DefaultIconSourcePath", typeof(string), typeof(ToolOptions), new PropertyMetadata(null, OnDefaultIconSourcePathChanged));

        public static bool GetIsTab(DependencyObject element)
        {
            return (bool)element.GetValue(IsTabProperty);
        }

        public static void SetIsTab(DependencyObject element, bool value)
        {
            element.SetValue(IsTabProperty, value);
        }

        public static bool GetShowTabHeader(DependencyObject element)
        {
            return (bool)element.GetValue(ShowTabHeaderProperty);
        }

        public static void SetShowTabHeader(DependencyObject element, bool value)
        {
            element.SetValue(ShowTabHeaderProperty, value);
        }

        public static string GetDefaultIconSourcePath(DependencyObject element)
        {
            return (string)element.GetValue(DefaultIconSourcePathProperty);
        }

        public static void SetDefaultIconSourcePath(DependencyObject element, string value)
        {
            element.SetValue(DefaultIconSourcePathProperty, value);
        }

        private static void OnDefaultIconSourcePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var action = d as Lanlavik.Windows.Input.Primitives.ActionBase;
            // L'icône par défaut ne remplace pas celle que l'action donne.
            if (action != null && action.Icon == null)
                action.Icon = e.NewValue;
        }
    }
}
