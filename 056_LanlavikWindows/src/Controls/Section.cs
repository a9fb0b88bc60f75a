using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Définit une section du document en cours
    /// </summary>
    public class Section : DependencyObject
    {
        /// <summary>
        /// Identifie la dépendance de la propriété <see cref="Type"/>.
        /// </summary>
        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(string), typeof(Section));

        /// <summary>
        /// Type de section (définit par les !DEFINES)
        /// </summary>
        public string Type
        {
            get
            {
                return (string)GetValue(TypeProperty);
            }
            internal set
            {
                SetValue(TypeProperty, value);
            }
        }

        /// <summary>
        /// Identifie la dépendance de la propriété <see cref="Text"/>.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(Section));

        /// <summary>
        /// Texte contenu dans la section
        /// </summary>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            internal set
            {
                SetValue(TextProperty, value);
            }
        }
    }
}
