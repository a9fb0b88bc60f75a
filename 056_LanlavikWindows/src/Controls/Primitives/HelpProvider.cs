using System.Windows;

namespace Lanlavik.Windows.Controls.Primitives
{
    /// <summary>
    /// Associe à un élément la clé de l'aide contextuelle (F1) qui le décrit.
    /// </summary>
    public static class HelpProvider
    {
        /// <summary>
        /// Propriété attachée portant la clé d'aide d'un élément ; elle est héritée par les
        /// éléments enfants.
        /// </summary>
        public static readonly DependencyProperty HelpStringProperty =
            DependencyProperty.RegisterAttached("HelpString", typeof(string), typeof(HelpProvider), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Retourne la clé d'aide de l'élément.
        /// </summary>
        public static string GetHelpString(DependencyObject element)
        {
            return (string)element.GetValue(HelpStringProperty);
        }

        /// <summary>
        /// Définit la clé d'aide de l'élément.
        /// </summary>
        public static void SetHelpString(DependencyObject element, string value)
        {
            element.SetValue(HelpStringProperty, value);
        }
    }
}
