using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.InputBox
{
	/// <summary>
	/// Demande une valeur texte à l'utilisateur dans une fenêtre modale (libellé, zone de saisie, boutons OK et Annuler).
	/// </summary>
	public class InputBoxService
	{
		/// <summary>
		/// Affiche la fenêtre de saisie.
		/// </summary>
		/// <param name="titleOrResourceId">Titre de la fenêtre, ou identifiant de sa ressource.</param>
		/// <param name="labelOrResourceId">Libellé de la zone de saisie, ou identifiant de sa ressource.</param>
		/// <param name="defaultValue">Valeur proposée.</param>
		/// <param name="defaultButton">Bouton activé par la touche Entrée (<see cref="MessageBoxResult.OK"/> ou
		/// <see cref="MessageBoxResult.Cancel"/>).</param>
		/// <param name="maxLength">Longueur maximale de la saisie (0 : sans limite).</param>
		/// <returns>La valeur saisie, ou null si l'utilisateur annule.</returns>
		public string ShowInputBox(string titleOrResourceId, string labelOrResourceId, string defaultValue, MessageBoxResult defaultButton, int maxLength)
		{
			TextBox textBox = new TextBox { Text = defaultValue ?? string.Empty, MaxLength = maxLength, Margin = new Thickness(0, 6, 0, 12) };
			Button okButton = new Button { Content = "OK", IsDefault = defaultButton != MessageBoxResult.Cancel, MinWidth = 80, Margin = new Thickness(0, 0, 6, 0) };
			Button cancelButton = new Button { Content = "Annuler", IsCancel = true, IsDefault = defaultButton == MessageBoxResult.Cancel, MinWidth = 80 };

			StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
			buttons.Children.Add(okButton);
			buttons.Children.Add(cancelButton);

			StackPanel content = new StackPanel { Margin = new Thickness(12) };
			content.Children.Add(new TextBlock { Text = ApplicationResources.Instance.GetString(labelOrResourceId), TextWrapping = TextWrapping.Wrap });
			content.Children.Add(textBox);
			content.Children.Add(buttons);

			Window window = new Window
			{
				Title = ApplicationResources.Instance.GetString(titleOrResourceId),
				Content = content,
				SizeToContent = SizeToContent.WidthAndHeight,
				MinWidth = 320,
				ResizeMode = ResizeMode.NoResize,
				ShowInTaskbar = false,
				WindowStartupLocation = Application.Current != null && Application.Current.MainWindow != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
				Owner = Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow.IsVisible ? Application.Current.MainWindow : null
			};

			okButton.Click += (sender, e) => window.DialogResult = true;
			window.Loaded += (sender, e) =>
			{
				textBox.Focus();
				textBox.SelectAll();
			};

			return window.ShowDialog() == true ? textBox.Text : null;
		}
	}
}
