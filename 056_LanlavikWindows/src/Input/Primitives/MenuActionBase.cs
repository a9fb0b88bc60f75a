namespace Lanlavik.Windows.Input.Primitives
{
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.Windows;

	using Lanlavik.Windows.Controls;

	/// <summary>
	/// Action affichée dans un menu (menu principal, menu contextuel) : entrée, case à cocher ou séparateur, avec ses
	/// sous-actions.
	/// </summary>
	public abstract class MenuActionBase : ActionBase
	{
		#region Dependency Properties

		/// <summary>
		/// IsChecked
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty =
			DependencyProperty.Register("IsChecked", typeof(bool), typeof(MenuActionBase), new UIPropertyMetadata(false));

		/// <summary>
		/// IsSeparator
		/// </summary>
		public static readonly DependencyProperty IsSeparatorProperty =
			DependencyProperty.Register("IsSeparator", typeof(bool), typeof(MenuActionBase), new UIPropertyMetadata(false));

		#endregion

		private readonly ObservableCollection<Action> _items = new ObservableCollection<Action>();

		/// <summary>
		/// Constructeur : les sous-actions ajoutées prennent cette action pour parent.
		/// </summary>
		protected MenuActionBase()
		{
			_items.CollectionChanged += Items_CollectionChanged;
		}

		/// <summary>
		/// Indique si l'entrée est cochée.
		/// </summary>
		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		/// <summary>
		/// Indique si l'action est un séparateur.
		/// </summary>
		public bool IsSeparator
		{
			get { return (bool)GetValue(IsSeparatorProperty); }
			set { SetValue(IsSeparatorProperty, value); }
		}

		/// <summary>
		/// Sous-actions.
		/// </summary>
		public ObservableCollection<Action> Items
		{
			get { return _items; }
		}

		/// <summary>
		/// Indique si l'action a des sous-actions.
		/// </summary>
		public bool HasItems
		{
			get { return _items.Count > 0; }
		}

		/// <summary>
		/// Action dont celle-ci est une sous-action.
		/// </summary>
		public MenuActionBase Parent { get; internal set; }

		/// <summary>
		/// Contrôle (menu, menu contextuel) dans lequel l'action est affichée.
		/// </summary>
		public DependencyObject ParentControl { get; set; }

		/// <summary>
		/// Élément visuel généré pour l'action, s'il y en a un.
		/// </summary>
		public FrameworkElement Container { get; set; }

		/// <summary>
		/// Réajuste les séparateurs voisins quand la visibilité de l'action change.
		/// </summary>
		protected override void OnVisibilityChanged()
		{
			base.OnVisibilityChanged();
			MenuHelper.AdjustSeparatorVisibility(this, false);
		}

		private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (Action item in e.OldItems)
				{
					if (item.Parent == this)
					{
						item.Parent = null;
					}
				}
			}

			if (e.NewItems != null)
			{
				foreach (Action item in e.NewItems)
				{
					item.Parent = this;
				}
			}
		}
	}
}
