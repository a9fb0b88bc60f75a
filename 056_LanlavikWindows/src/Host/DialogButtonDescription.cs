using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Windows.Host
{
	/// <summary>
	/// Descripteur de bouton pour le message de dialogue
	/// </summary>
	public class DialogButtonDescription : DependencyObject
	{
		/// <summary>
		/// Obtient ou définit le bouton d'affichage d'une fenêtre de dialogue
		/// </summary>
		public DialogHostFlags Button
		{
			// Plain CLR properties here, unlike Content, are not dependency properties and so
			// cannot be bound or styled.
			get;
			set;
		}

		/// <summary>
		/// Obtient ou définit le contenu du bouton d'affichage de la fenêtre de dialogue.
		/// </summary>
		public object Content
		{
			get
			{
				return GetValue(ContentProperty);
			}
			set
			{
				SetValue(ContentProperty, value);
			}
		}

		/// <summary>
		/// Content alone is a dependency property, so it accepts bindings, for example to localised
		/// text.
		/// </summary>
		public static readonly DependencyProperty ContentProperty =
				DependencyProperty.Register("Content", typeof(object), typeof(DialogButtonDescription),
				new PropertyMetadata(null));

		/// <summary>
		/// Obtient ou définit l'icône du bouton d'affichage de la fenêtre de dialogue.
		/// </summary>
		public ImageSource Icon
		{
			get;
			set;
		}

		/// <summary>
		/// Obtient ou définit la résultat de la dialogue qui est affecté à la WindowDialog
		/// </summary>
		public bool? WindowDialogResult
		{
			// Null leaves the dialog result unset.
			get;
			set;
		}

		/// <summary>
		/// Obtient ou définit si c'est bouton est le bouton principal de la fenêtre de dialogue
		/// Exactement comme l'attribut IsDefault de WPF
		/// </summary>
		public bool IsDefault
		{
			get;
			set;
		}

		/// <summary>
		/// Obtient ou définit si c'est bouton est le bouton de sortie de la fenêtre de dialogue
		/// Exactement comme l'attribut IsCancel de WPF
		/// </summary>
		public bool IsCancel
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Collection de <see cref="DialogButtonDescription"/>.
	/// </summary>
	public class DialogButtonDescriptionCollection : System.Collections.ObjectModel.Collection<DialogButtonDescription>
	{
	}
}
