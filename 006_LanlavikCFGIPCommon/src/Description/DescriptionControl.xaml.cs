using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Lanlavik.Windows;
using System.ComponentModel;
using Lanlavik.Windows.Themes;

namespace Lanlavik.CFGIP.Common.Description
{
	/// <summary>
	/// Contrôle pour l'affichage des descriptions sur la page d'accueil.
	/// </summary>
    public partial class DescriptionControl : UIControl
	{
		/// <summary>
		/// DependencyProperty permettant de récupérer le texte de la description Texte.
		/// </summary>
		public static readonly DependencyProperty TexteProperty =
			DependencyProperty.Register("Texte", typeof(String), typeof(DescriptionControl), new PropertyMetadata(String.Empty));

		/// <summary>
		/// Déclare la dependency property nommée Icone.
		/// </summary>
		public static readonly DependencyProperty IconeProperty =
            DependencyProperty.Register("TypeIcone", typeof(TypeIconeDescription), typeof(DescriptionControl), new PropertyMetadata(TypeIconeDescription.Description));

        /// <summary>
        /// DependencyProperty permettant de récupérer la hauteur de la description Hauteur.
        /// </summary>
        public static readonly DependencyProperty HauteurProperty =
            DependencyProperty.Register("Hauteur", typeof(Object), typeof(DescriptionControl), new PropertyMetadata("Auto"));
		
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="DescriptionControl"/>.
		/// </summary>
		public DescriptionControl()
		{
			// InitializeComponent must run first, because the named elements bound below are
			// created by it.
			InitializeComponent();

			((FrameworkElement)(Content)).DataContext = this;

            // The inner content uses this control as its DataContext, so these bindings read the
            // control's own dependency properties.
            CreateDataLink(xTexte, TextBlock.TextProperty, "Texte");
            // The icon is produced by converting the TypeIcone enum value into an ImageSource
            // taken from the theme.
            CreateDataLink(xTypeIcone, Image.SourceProperty, "TypeIcone", new DescriptionToIconConverter());
            // Hauteur is typed Object and defaults to the string "Auto", so the binding to Height
            // depends on WPF converting that string.
            CreateDataLink(xBorder, FrameworkElement.HeightProperty, "Hauteur");
		}

		/// <summary>
		/// Accède à la texte de la description.
		/// </summary>
		public String Texte
		{
            get { return (String)GetValue(TexteProperty); }
            set { SetValue(TexteProperty, value); }
		}

		/// <summary>
		/// Accède à l'icône utilisée pour la description.
		/// </summary>
		public TypeIconeDescription TypeIcone
		{
            // The property is registered under the name "TypeIcone" rather than "Icone", and that
            // is the path the icon binding uses.
            get { return (TypeIconeDescription)GetValue(IconeProperty); }
            set { SetValue(IconeProperty, value); }
		}

        /// <summary>
        /// Accède à la hauteur de la description.
        /// </summary>
        public Object Hauteur
        {
            get { return GetValue(HauteurProperty); }
            set { SetValue(HauteurProperty, value); }
        }
    }

    /// <summary>
    /// Fournit un COnvertisseur d'icone qui renvoi l'icone associée à un description.
    /// </summary>
    public class DescriptionToIconConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value other than Warning, including unknown enum values, falls through to the
            // Description icon.
            switch ((TypeIconeDescription)value)
            {
                case TypeIconeDescription.Warning:
                    return (ImageSource)ThemeHelper.FindResource("IconeFlatRougeAlert");
                case TypeIconeDescription.Description:
                default:
                    return (ImageSource)ThemeHelper.FindResource("IconeFlatAlerte4");
            }
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way in practice: converting back always returns null.
            return null;
        }
    }
}
