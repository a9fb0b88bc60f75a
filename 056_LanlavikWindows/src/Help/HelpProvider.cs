using System.Windows;

namespace Lanlavik.Windows.Help
{
	/// <summary>
	/// Rattache aux éléments d'écran le mot-clé de leur rubrique d'aide. Le mot-clé se transmet aux éléments enfants.
	/// </summary>
	public static class HelpProvider
	{
		/// <summary>
		/// Mot-clé de la rubrique d'aide de l'élément.
		/// </summary>
		public static readonly DependencyProperty HelpStringProperty = DependencyProperty.RegisterAttached(
			"HelpString", typeof(string), typeof(HelpProvider),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Retourne le mot-clé d'aide de l'élément.
		/// </summary>
		public static string GetHelpString(DependencyObject obj)
		{
			return (string)obj.GetValue(HelpStringProperty);
		}

		/// <summary>
		/// Définit le mot-clé d'aide de l'élément.
		/// </summary>
		public static void SetHelpString(DependencyObject obj, string value)
		{
			obj.SetValue(HelpStringProperty, value);
		}
	}
}
