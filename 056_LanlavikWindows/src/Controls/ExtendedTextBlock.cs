using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data.Internal;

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
        /// Identifie la propriété <see cref="IsMarkedAsRequired"/>.
        /// </summary>
        public static readonly DependencyProperty IsMarkedAsRequiredProperty =
            DependencyProperty.Register("IsMarkedAsRequired", typeof(bool), typeof(ExtendedTextBlock), new FrameworkPropertyMetadata(false, (d, e) => d.CoerceValue(TextProperty)));

        static ExtendedTextBlock()
        {
            TextProperty.OverrideMetadata(typeof(ExtendedTextBlock), new FrameworkPropertyMetadata(string.Empty, null, CoerceText));
        }

        /// <summary>
        /// Indique si le libellé est celui d'un champ obligatoire : le texte affiché est alors suivi de
        /// la marque obligatoire.
        /// </summary>
        public bool IsMarkedAsRequired
        {
            get { return (bool)GetValue(IsMarkedAsRequiredProperty); }
            set { SetValue(IsMarkedAsRequiredProperty, value); }
        }

        private static object CoerceText(DependencyObject d, object value)
        {
            string text = value as string ?? string.Empty;
            return ((ExtendedTextBlock)d).IsMarkedAsRequired && text.Length > 0 && !text.EndsWith(RequiredFieldHelper.Asterisk)
                ? RequiredFieldHelper.ConcatAsterisk(text)
                : text;
        }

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
