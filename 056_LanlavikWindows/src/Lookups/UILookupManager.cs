using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Lookups.Managers;

namespace Lanlavik.Windows.Lookups
{
	/// <summary>
	/// Cette classe représente un gestionnaire de lookups. Elle permet d'afficher une valeur, contrôler les accès clavier et souris, afficher la liste associée au lookup, ...
	/// </summary>
	/// <example><para>
	/// <code title="Le code suivant illustre un exemple de code-behind permettant de créer des lookups en fonction d’un produit." lang="CS">
	/// using System;
	/// using System.Collections.Generic;
	/// using System.Linq;
	/// using System.Text;
	/// using System.Windows;
	/// using System.Windows.Controls;
	/// using System.Windows.Data;
	/// using Lanlavik.Windows.Lookups.Examples.ORM;
	/// using Lanlavik.Windows.Controls;
	///
	/// namespace Lanlavik.Windows.Lookups.Examples
	/// {
	///    public partial class LookupHost : UILookupHostBase
	///    {
	///        private UILookupKind _productKindLookup;
	///
	///        public override object PrimaryObject
	///        {
	///           get => _item;
	///           set => _customer = value as Product;
	///        }
	///
	///	       public LookupHost()
	///        {
	///            _productKindLookup = new UILookupKind("Product_ID");
	///            UILookupManager productLookupManager = new UILookupManager
	///            {
	///                Kind = _productKindLookup
	///            };
	///            LookupManagers.Add(productLookupManager);
	///        }
	///    }
	/// }
	/// </code>
	/// </para></example>
	public class UILookupManager : UILookupManagerWithModule<IUILookupModule>
	{
		#region Memers

		private ICommand _applyFiltersCommand;
		private ICommand _clearFiltersCommand;

		#endregion
		#region ApplyFiltersCommand
		/// <summary>
		/// Obtient la commande <see cref="ApplyFilters"/> exécutée pas l'utilisateur
		/// lorsqu'il désire appliquer les filtres sur les résultats.
		/// </summary>
		public ICommand ApplyFiltersCommand
		{
			get
			{
				if (_applyFiltersCommand == null)
				{
					// Created on first read and then cached, so bindings and the form control
					// always get the same command instance.
					_applyFiltersCommand = new DelegateCommand(OnApplyFiltersExecuted);
				}

				return _applyFiltersCommand;
			}
		}
		#endregion

		#region ClearFiltersCommand
		/// <summary>
		/// Obtient la commande <see cref="ClearFilters"/> exécutée pas l'utilisateur
		/// lorsqu'il désire effacer les filtres sur les résultats.
		/// </summary>
		public ICommand ClearFiltersCommand
		{
			get
			{
				if (_clearFiltersCommand == null)
				{
					// Cached like ApplyFiltersCommand so that attach and detach hand out a single
					// instance.
					_clearFiltersCommand = new DelegateCommand(OnClearFiltersExecuted);
				}

				return _clearFiltersCommand;
			}
		}
		#endregion

		#region Kind
		/// <summary>
		/// Obtient ou définit le type associé à ce gestionnaire de lookup.
		/// </summary>
		new public UILookupKind Kind
		{
			get => base.Kind as UILookupKind;
			set => base.Kind = value;
		}
		#endregion

		#region Events helpers
		/// <summary>
		/// Appelée lorsque la commande <see cref="ApplyFilters"/> est exécutée par l'utilisateur dans l'interface de type <see cref="Lanlavik.Windows.Controls.UIFormLookupControl"/>. 
		/// </summary>
		/// <param name="parameter">Paramètre optionnel.</param>
		protected virtual void OnApplyFiltersExecuted(object parameter)
		{
			Wait.EnableWaitStatus();
			try
			{
				if (Module != null)
				{
					Module.IsFiltering = true;
				}

				// Resetting the pending keys must come before the reload; the single-selection
				// branch below then relies on the collection being empty again when it calls
				// Count.
				UncommitedSelectedKeys = null;
				// Module is dereferenced here without the null check used just above, so this path
				// assumes a module is present.
				Module.LoadItems(false);
				CheckThreshold();
				ClearUserFilterOnDisplayDataItemsControl();

				var view = ((ILookupModule)Module).Items as ICollectionView ?? CollectionViewSource.GetDefaultView(((ILookupModule)Module).Items);
				if (view != null)
				{
					// Moving to the first row lets single selection pre-select the first filtered
					// result; it is added only when nothing was already pending.
					view.MoveCurrentToFirst();

					if (IsMultiSelection == false)
					{
						var item = view.CurrentItem;
						if (item != null)
						{
							var key = ItemToKey(item);
							if ((key != null) && (UncommitedSelectedKeys.Count == 0))
							{
								UncommitedSelectedKeys.Add(key);
							}
						}
					}
				}

				// Recomputed after the pending keys change, so the commit button follows the new
				// selection.
				CanCommit = SelectionChanged();
				Module.ShowOnlySelectedItems = false;
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		protected void OnClearFiltersExecuted(object parameter)
		{
			Wait.EnableWaitStatus();
			try
			{
				// Pending selection is cleared before the module filters, so rows hidden by the
				// old filter cannot stay selected.
				UncommitedSelectedKeys = null;
				CanCommit = SelectionChanged();
				Module.ClearFilters();
				ClearUserFilterOnDisplayDataItemsControl();

				var view = ((ILookupModule)Module).Items as ICollectionView ?? CollectionViewSource.GetDefaultView(((ILookupModule)Module).Items);
				if (view != null)
				{
					view.MoveCurrentToFirst();
				}

				Module.ShowOnlySelectedItems = false;
			}
			finally
			{
				// Done in finally so that IsFiltering is reset even when clearing throws, unlike
				// apply, which sets it before the work.
				if (Module != null)
				{
					Module.IsFiltering = false;
				}

				Wait.DisableWaitStatus();
			}
		}

		private void ClearUserFilterOnDisplayDataItemsControl()
		{
			// Only a UILookupContainer with a data items control has user filters, such as grid
			// column filters, to clear; other containers are left as they are.
			var lookupContainer = Container as UILookupContainer;
			if ((lookupContainer != null) && (lookupContainer.DataItemsControl != null))
			{
				lookupContainer.DataItemsControl.ClearUserFilters();
			}
		}
		#endregion

		#region UILookupManager

		/// <see cref="UILookupManagerBase.AttachContainer"/>
		protected override void AttachContainer(UIElement control)
		{
			base.AttachContainer(control);

			if (control is UILookupContainer lookupControl)
			{
				var formLookupControl = lookupControl.Content as UIFormLookupControl;
				if (formLookupControl != null)
				{
					// The form's filter buttons are wired to this manager's cached commands;
					// DetachContainer sets them back to null so a detached form no longer reaches
					// this manager.
					formLookupControl.ApplyFiltersCommand = ApplyFiltersCommand;
					formLookupControl.ClearFiltersCommand = ClearFiltersCommand;
				}
			}
		}

		/// <see cref="UILookupManagerBase.DetachContainer"/>
		protected override void DetachContainer(UIElement control)
		{
			base.DetachContainer(control);

			if (control is UILookupContainer lookupControl)
			{
				var formLookupControl = lookupControl.Content as UIFormLookupControl;
				if (formLookupControl != null)
				{
					formLookupControl.ApplyFiltersCommand = null;
					formLookupControl.ClearFiltersCommand = null;
				}
			}
		}

		/// <see cref="UILookupManagerWithModule{T}.CreateContainer"/>
		protected override IUILookupHost CreateContainer(UIElement control)
		{
			UILookupContainer controlLookup;
			// A module that is itself a container is reused; otherwise the kind builds a fresh
			// control.
			if (Module is UILookupContainer)
			{
				controlLookup = Module as UILookupContainer;
			}
			else
			{
				controlLookup = Kind.CreateControl();
			}

			var lookup = control as Controls.Lookup;
			if (lookup != null)
			{
				controlLookup.Lookup = lookup;
				controlLookup.IsVirtualizing = lookup.IsVirtualizing;

				if ((controlLookup.Mode == LookupUIMode.Form) && (controlLookup.DataItemsControl != null))
				{
					// In form mode, the selection rows follow the IsReadOnly of the owning
					// control.
					var binding = new Binding("IsReadOnly");
					binding.Source = Control;
					controlLookup.DataItemsControl.IsSelectionRowReadOnlyBinding =
						   binding;
				}
			}

			AttachContainer(controlLookup);

			IUILookupHost result = null;
			switch (controlLookup.Mode)
			{
				case LookupUIMode.Form:
					{
						LookupForm lookupForm = new LookupForm(controlLookup, controlLookup.ResizeMode);

						if ((lookup != null) && (lookup.DisplayMode == LookupDisplayMode.InForm))
						{
							// In-form display needs a UILookupInFormPresenter; one is attached
							// only if the control has no presenter of that type, and the presenter
							// read below then picks it up.
							UILookupInFormPresenter Presenter = UIManager.GetPresenter(control) as UILookupInFormPresenter;
							if (Presenter == null)
							{
								UIManager.SetPresenter(control, new UILookupInFormPresenter());
							}
						}

						if (control != null)
						{
							UIPresenterBase Presenter = UIManager.GetPresenter(control);
							lookupForm.Presenter = Presenter;
						}

						// A form descriptor supplies the title binding and the save mode; without
						// one, the title is taken from the container's own Title.
						var formDescriptor = Kind.ControlDescriptor as FormDescriptor;
						if (formDescriptor != null)
						{
							BindingOperations.SetBinding(lookupForm, UIFormBase.TitleProperty,
												  UIFormLookupContainer.GetBindingForTitle(Kind, formDescriptor));
							lookupForm.FormatStateSaveMode = formDescriptor.FormatStateSaveMode;
						}
						else
						{
							var binding = new Binding("Title");
							binding.Source = controlLookup;
							BindingOperations.SetBinding(lookupForm, UIFormBase.TitleProperty, binding);
						}

						result = lookupForm;
					}
					break;

				case LookupUIMode.ComboBox:
					{
						if ((lookup != null) && (lookup.DisplayMode == LookupDisplayMode.InForm))
						{
							// A popup cannot be shown inside a form, so this combination is
							// rejected before any popup is created.
							throw new NotSupportedException("ComboBox Mode not available for the InForm DisplayMode");
						}

						result = new LookupPopup(control, controlLookup);
					}
					break;

				default:
					{
						throw new NotSupportedException();
					}
			}

			// Container is set only after a host was built; unsupported modes throw before this,
			// leaving Container unchanged, although the container has already been attached by
			// then.
			Container = controlLookup;

			return result;
		}
		#endregion
	}
}
