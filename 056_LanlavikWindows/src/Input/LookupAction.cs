using System.Windows;

namespace Lanlavik.Windows.Input
{
	/// <summary>
	/// Action de recherche
	/// </summary>
	public class LookupAction : Action
	{
		/// <summary>
		/// Propriété de dépendance de la proprité 'Kind'
		/// </summary>
		public static readonly DependencyProperty KindProperty =
			DependencyProperty.Register("Kind", typeof(string), typeof(LookupAction),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Propriété de dépendance de la proprité 'SelectedItem'
		/// </summary>
		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register("SelectedItem", typeof(object), typeof(LookupAction),
			new UIPropertyMetadata(null, SelectedItem_PropertyChanged));

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="LookupAction"/>
		/// </summary>
		/// <param name="kind">Type de fenêtre de recherche à rechercher</param>
		public LookupAction(string kind)
		{
			this.Kind = kind;
		}

		/// <summary>
		/// Obtient ou définit le nom du type de la fenêtre de recherche
		/// </summary>
		public string Kind
		{
			get { return (string)this.GetValue(KindProperty); }
			set { this.SetValue(KindProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le l'élément sélectionné de la fenêtre de recherche
		/// </summary>
		public object SelectedItem
		{
			get { return this.GetValue(SelectedItemProperty); }
			set { this.SetValue(SelectedItemProperty, value); }
		}

		private static void SelectedItem_PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// Setting SelectedItem both stores the command parameter and runs the command at once.
			LookupAction disp = (LookupAction)obj;
			disp.CommandParameter = e.NewValue;

			// CanExecute and Execute both receive the new item, so the check
			// considers the selection; a null Command throws here.
			if (disp.Command.CanExecute(e.NewValue))
			{
				disp.Command.Execute(e.NewValue);
			}
		}
	}
}
