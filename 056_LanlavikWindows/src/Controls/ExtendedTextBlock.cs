using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Bloc de texte de la suite : le type de texte qu'il affiche (<see cref="TextType"/>) règle la mise
    /// en forme de la valeur liée (nombre, date, durée...) ; par défaut, elle se déduit du type de la
    /// source de la liaison.
    /// </summary>
    public class ExtendedTextBlock : TextBlock
    {
        /// <summary>
        /// Identifie la propriété <see cref="TextType"/>.
        /// </summary>
        public static readonly DependencyProperty TextTypeProperty =
            DependencyProperty.Register("TextType", typeof(TextType), typeof(ExtendedTextBlock), new FrameworkPropertyMetadata(TextType.Default));

        /// <summary>
        /// Type du texte affiché.
        /// </summary>
        public TextType TextType
        {
            get { return (TextType)GetValue(TextTypeProperty); }
            set { SetValue(TextTypeProperty, value); }
        }
    }
}
