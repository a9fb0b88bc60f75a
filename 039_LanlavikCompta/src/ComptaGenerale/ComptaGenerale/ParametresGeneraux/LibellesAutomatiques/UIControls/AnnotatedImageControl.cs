/*
 * Shows an image with a text caption as a lookless WPF control whose look comes from a default
 * style keyed on its own type, which is expected to supply an Image part and an ExtendedTextBlock
 * part. Both values live in dependency properties, SourceImage defaulting to null and TexteLegende
 * to an empty string, and a binding behavior registered at type initialization names both as the
 * control's main binding properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIControls
{
    /// <summary>
    /// Contrôle composant une image accompagnée d'une légende textuelle
    /// </summary>
    [TemplatePart(Name = "PART_Image", Type = typeof(Image))]
    [TemplatePart(Name = "PART_Legende", Type = typeof(ExtendedTextBlock))]
    public class AnnotatedImageControl : Control
    {
        #region DependencyProperty

        /// <summary>
        /// DependencyProperty de SourceImage
        /// </summary>
        public static readonly DependencyProperty SourceImageProperty = DependencyProperty.Register(
            "SourceImage", typeof(ImageSource), typeof(AnnotatedImageControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty de TexteLegende
        /// </summary>
        public static readonly DependencyProperty TexteLegendeProperty = DependencyProperty.Register(
            "TexteLegende", typeof(string), typeof(AnnotatedImageControl), new FrameworkPropertyMetadata(""));
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur statique
        /// </summary>
        static AnnotatedImageControl()
        {
            // The static constructor runs once per type, before the first instance, so this
            // registration happens only once.
            BindingBehavior.RegisterBehavior(new AnnotatedImageControlBindingBehavior());
            // Without this override the control would use Control's default style and show neither
            // image nor caption.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AnnotatedImageControl), new FrameworkPropertyMetadata(typeof(AnnotatedImageControl)));
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Images source
        /// </summary>
        public ImageSource SourceImage
        {
            get
            {
                return (ImageSource)GetValue(SourceImageProperty);
            }
            set
            {
                // WPF bindings and styles set the dependency property directly and skip this
                // setter, so logic added here would not run for them.
                SetValue(SourceImageProperty, value);
            }
        }
        
        /// <summary>
        /// Texte de la légende
        /// </summary>
        public string TexteLegende
        {
            get
            {
                // Returns the empty-string default, not null, when nothing has been set.
                return (string)GetValue(TexteLegendeProperty);
            }
            set
            {
                SetValue(TexteLegendeProperty, value);
            }
        }

        #endregion

        #region Méthodes de composant
        /// <summary>
        /// Application du modèle du contrôle
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        #endregion
    }
}
