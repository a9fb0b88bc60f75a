using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Lookups.Descriptor
{
	/// <summary>
	/// Descripteur associé à un contrôle de type combo-box.
	/// </summary>
	public class ComboBoxDescriptor : ControlDescriptor
	{
		#region FooterPart
		/// <summary>
		/// Identifie la propriété de dépendance <see cref="FooterPart"/>.
		/// </summary>
		public static readonly DependencyProperty FooterPartProperty =
			DependencyProperty.Register("FooterPart", typeof(ControlTemplate), typeof(ComboBoxDescriptor), new UIPropertyMetadata(null));

		/// <summary>
		/// Obtient ou définit la partie à afficher dans le pied de page du contrôle.
		/// </summary>
		public ControlTemplate FooterPart
		{
			// Null by default; a null template leaves the footer empty.
			get { return (ControlTemplate)GetValue(FooterPartProperty); }
			set { SetValue(FooterPartProperty, value); }
		}
		#endregion

		#region NbMaxDisplayedElements
		/// <summary>
		/// Identifie la propriété <see cref="NbMaxDisplayedElements"/>.
		/// </summary>
		public static readonly DependencyProperty NbMaxDisplayedElementsProperty =
			DependencyProperty.Register("NbMaxDisplayedElements", typeof(int), typeof(ComboBoxDescriptor), new UIPropertyMetadata(10));

		/// <summary>
		/// Obtient ou définit la valeur maximale d'éléments affichables dans la liste.
		/// </summary>
		public int NbMaxDisplayedElements
		{
			// Defaults to 10 when never set; the property has no coercion or validation, so zero
			// or negative values reach the container as given.
			get => (int)GetValue(NbMaxDisplayedElementsProperty);
			set => SetValue(NbMaxDisplayedElementsProperty, value);
		}
		#endregion

		#region NavigateOnMouseWheel
		/// <summary>
		/// Identifie la propriété <see cref="NavigateOnMouseWheel"/>.
		/// </summary>
		internal static readonly DependencyProperty NavigateOnMouseWheelProperty =
			DependencyProperty.Register("NavigateOnMouseWheel", typeof(bool), typeof(ComboBoxDescriptor), new UIPropertyMetadata(ExtendedDataGrid.NavigateOnMouseWheelProperty.DefaultMetadata.DefaultValue));

		/// <summary>
		/// Gets/Sets the navigation when user press on mouse wheel in a closed comboBox or lookup is fisrt item or last.
		/// </summary>
		internal bool NavigateOnMouseWheel
		{
			// The default is copied once, at registration, from the data grid's
			// NavigateOnMouseWheel default, so combo-box lookups start out with the same wheel
			// behaviour as the grid.
			get => (bool)GetValue(NavigateOnMouseWheelProperty);
			set => SetValue(NavigateOnMouseWheelProperty, value);
		}
		#endregion

		#region FormatStateId
		/// <summary>
		/// Identifie la propriété <see cref="FormatStateId"/>.
		/// </summary>
		public static readonly DependencyProperty FormatStateIdProperty =
			DependencyProperty.Register("FormatStateId", typeof(string), typeof(ComboBoxDescriptor), new UIPropertyMetadata(null));

		/// <summary>
		/// Obtient ou définit l'identifiant associé à l'état vu par l'utilisateur du contrôle ComboBox. Ces états peuvent
		/// être restaurés automatiquement à la demande de l'utilisateur.
		/// <para>
		/// Si deux contrôles ComboBox ont le même identifiant, alors ces derniers partagent le même état.
		/// </para>
		/// </summary>
		public string FormatStateId
		{
			// Null by default; controls that set the same identifier read and write one shared
			// saved state, so a unique value is needed to keep a combo-box's state separate.
			get => (string)GetValue(FormatStateIdProperty);
			set => SetValue(FormatStateIdProperty, value);
		}
		#endregion

		#region FormatStateMode
		/// <summary>
		/// Identifie la propriété <see cref="FormatStateMode"/>.
		/// </summary>
		public static readonly DependencyProperty FormatStateModeProperty =
			DependencyProperty.Register("FormatStateMode", typeof(FormatStateMode), typeof(ComboBoxDescriptor), new UIPropertyMetadata(FormatStateMode.None));

		/// <summary>
		/// Obtient ou définit le mode de sauvegarde de l'état vu par l'utilisateur du contrôle ComboBox.
		/// </summary>
		public FormatStateMode FormatStateMode
		{
			// Defaults to None, so no state is saved unless a mode is chosen here.
			get => (FormatStateMode)GetValue(FormatStateModeProperty);
			set => SetValue(FormatStateModeProperty, value);
		}
		#endregion

		/// <see cref="ControlDescriptor.Mode"/>
		protected internal override LookupUIMode Mode => LookupUIMode.ComboBox;

		/// <see cref="ControlDescriptor.CreateControl"/>
		protected internal override UILookupContainer CreateControl(
			UILookupKind kind)
		{
			// Each call returns a new container bound to the given kind, so one descriptor can
			// serve several lookup kinds without sharing container state.
			return new UIComboBoxLookupContainer(kind);
		}
	}
}
