/*
 * Lets a module edit one entity at a time while the generic manager drives it like a list.
 * UIItemModule keeps the current TEntity inside an ItemOfEntity and creates a collection-view
 * adapter the first time it is needed. UIItemModuleManager maps the First, Previous, Next, Last,
 * Append, Delete, Post and Cancel commands onto ICollectionView and IEditableCollectionView calls
 * on that adapter, but only for commands aimed at its own module. Before the adapter changes its
 * current item, it raises CurrentChanging, and the module answers by asking to save a modified
 * item. The manager's append and host-OK flags change what the CurrentEntity setter and Cancel do.
 * Some commands suspend the module's notifications while they run, then raise all properties at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Automation.Peers;

using Lanlavik.Data;
using Lanlavik.Data.IO;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// Static holder for one process-wide switch, shared by every caller that reads or sets it; it
	/// starts false.
	/// </summary>
	static class ListViewSelectionHelper
	{
		static bool _forceBlockSelectionClearInAllRefresh = false;
		internal static bool ForceBlockSelectionClearInAllRefresh
		{
			get { return _forceBlockSelectionClearInAllRefresh; }
			set { _forceBlockSelectionClearInAllRefresh = value; }
		}
	}
}
         

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// Fixes the view type to EntityViewBase&lt;TEntity&gt; and the manager to UIItemModuleManager.
	/// </summary>
	public abstract class UIItemModule<TEntity> : UIItemModule<TEntity, EntityViewBase<TEntity>>
		where TEntity : class
	{
		public UIItemModule() { }
		public UIItemModule(params UIModuleOption[] moduleOptions) : base(moduleOptions) { }
	}
	/// <summary>
	/// Fixes the manager type to UIItemModuleManager and leaves the view type open.
	/// </summary>
	public abstract class UIItemModule<TEntity, TEntityView> : UIItemModule<TEntity, TEntityView, UIItemModuleManager>
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
	{
		public UIItemModule() { }
		public UIItemModule(params UIModuleOption[] moduleOptions) : base(moduleOptions) { }
	}

	/// <summary>
	/// Module pour gérer un entité
	/// </summary>
	/// <typeparam name="TEntity">Type de l'entité à gérer</typeparam>
	public abstract class UIItemModule<TEntity, TEntityView, TModuleManager> : UIModuleBase<ItemOfEntity<TEntity>, TModuleManager>, IUIItemModuleInternal, IContainerDefaultValuesObject
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
		where TModuleManager : UIItemModuleManager, new()
	{
		UIItemModuleAsCollectionViewAdapter<TEntity, TEntityView, TModuleManager> _collectionViewAdapterForUIModuleManager;
		public UIItemModule() : this(new UIModuleOption[0]) { }
		public UIItemModule(params UIModuleOption[] moduleOptions) : base(moduleOptions) { }

		/// <summary>
		/// Name: CurrentItem, Type: EntityReference&lt;ItemOfEntity&lt;TEntity&gt;, UIItemModule&lt;TEntity&gt;, TEntity&gt;
		/// </summary>
		public static readonly EntityReferenceProperty<ItemOfEntity<TEntity>, UIItemModule<TEntity, TEntityView, TModuleManager>, TEntity, TEntityView> CurrentItemProperty = new EntityReferenceProperty<ItemOfEntity<TEntity>, UIItemModule<TEntity, TEntityView, TModuleManager>, TEntity, TEntityView>("CurrentItem");

		internal bool CanRaisePropertyForCurrentItem
		{
			// Forwards to the ItemOfEntity. When the flag is false, the CurrentEntity setter still
			// changes the entity but raises no CurrentItem notification.
			get { return Entity.CanRaisePropertyForCurrentItem; }
			set { Entity.CanRaisePropertyForCurrentItem = value; }
		}

		[NotifyPropertyChangedOptions(false)]
		public TEntity CurrentEntity
		{
			get { return Entity.CurrentItem; }
			set
			{
				// Compares references, so assigning an equal but distinct instance counts as a
				// change, while assigning the same instance does nothing at all.
				if (!Object.ReferenceEquals(Entity.CurrentItem, value))
				{
					Entity.CurrentItem = value;
					if (CanRaisePropertyForCurrentItem)
					{
						// Raises under the name CurrentItem, which is the TEntityView property,
						// not CurrentEntity.
						RaisePropertyChanged(CurrentItemProperty.Name);
					}
					// The adapter's last action is reset only in editing mode, outside an append,
					// and only once the adapter exists.
					if (!Manager.AppendExecuting)
					{
						if (IsEditing)
						{
							if (_collectionViewAdapterForUIModuleManager != null)
								_collectionViewAdapterForUIModuleManager.InitializeLastAction();
						}
					}
				}
			}
		}

		object IUIItemModuleInternal.CurrentEntity
		{
			get { return CurrentEntity; }
			// A value that is not a TEntity throws InvalidCastException, which
			// UIItemModuleManager.OnMoveCurrentTo catches and turns into false; null passes the
			// cast.
			set { this.CurrentEntity = (TEntity)value; }
		}

		public TEntityView CurrentItem
		{
			get { return GetValue(CurrentItemProperty); }
		}

		/// <summary>
		/// Rattache l'entité donnée comme entité courante puis notifie toutes les propriétés du module,
		/// afin que la vue soit relue à partir de l'état actuel de l'entité (données chargées après son rattachement).
		/// </summary>
		/// <param name="entity">L'entité courante.</param>
		protected void OnRequery(TEntity entity)
		{
			// Goes through the CurrentEntity setter, so the same-reference check, the CurrentItem
			// notification and the adapter reset all happen before the bulk notification.
			CurrentEntity = entity;
			((IRaisePropertyChangedObject)this).RaisePropertiesChanged();
		}

		bool _cancelEditOnChild = false;
		protected override void CancelEditIsExecutedOn(OwnedEditableObjectBase children)
		{
			// The flag is raised only while the base handling and CancelNew run; the finally
			// clears it even if either throws.
			_cancelEditOnChild = true;
			try
			{
				base.CancelEditIsExecutedOn(children);
				if (_collectionViewAdapterForUIModuleManager != null)
				{
					// When the cancelled child is the adapter's current item and is still being
					// added, the pending new item is discarded with CancelNew instead of only
					// having its edits reverted.
					if (children.Equals(_collectionViewAdapterForUIModuleManager.CurrentItem))
					{
						if (((UpdatableObjectBase)children).IsAdding)
						{
							((IEditableCollectionView)_collectionViewAdapterForUIModuleManager).CancelNew();
						}
					}
				}
			}
			finally
			{
				_cancelEditOnChild = false;
			}
		}

		internal UIItemModuleAsCollectionViewAdapter<TEntity, TEntityView, TModuleManager> CollectionViewAdapterForUIModuleManager
		{
			get
			{
				// Built on first access and subscribed to CurrentChanging once, so every move
				// through the adapter is routed through SaveBeforeNavigation. Code that tests the
				// field for null does nothing until this property has been read.
				if (_collectionViewAdapterForUIModuleManager == null)
				{
					_collectionViewAdapterForUIModuleManager = new UIItemModuleAsCollectionViewAdapter<TEntity, TEntityView, TModuleManager>(this);
					_collectionViewAdapterForUIModuleManager.CurrentChanging += _collectionViewAdapterForUIModuleManager_CurrentChanging;
				}
				return _collectionViewAdapterForUIModuleManager;
			}
		}
		System.ComponentModel.ICollectionView IUIItemModuleInternal.CollectionViewAdapterForUIModuleManager
		{
			get { return CollectionViewAdapterForUIModuleManager; }
		}
		private void _collectionViewAdapterForUIModuleManager_CurrentChanging(object sender, System.ComponentModel.CurrentChangingEventArgs e)
		{
			// Only a cancellable change can be vetoed; a non-cancellable move goes ahead whatever
			// SaveBeforeNavigation would answer.
			if (e.IsCancelable)
			{
				e.Cancel = !SaveBeforeNavigation();
			}
		}

		protected override bool BeforeSaveExecuted()
		{
			// The base checks run first. Only if they pass is the current view's edit ended,
			// inside ShowExceptionOnAction, whose result replaces true. With no current view, the
			// base result stands.
			bool result = base.BeforeSaveExecuted();
			if (result == true)
			{
				if (CurrentItem != null)
				{
					result = UIModuleManager.ShowExceptionOnAction(() =>
                    {
                        ((OwnedEditableObjectBase)CurrentItem).EndEdit();
                        return true;
                    });
				}
			}
			return result;
		}

		protected void ViewChanged(Lanlavik.Data.OwnedEditableObjectBase view)
		{
			// Ignored until the adapter exists. Otherwise the adapter turns the view into an
			// adding item; a view that is not an EditableAdapterBase makes the cast throw.
			if (_collectionViewAdapterForUIModuleManager != null)
			{
				_collectionViewAdapterForUIModuleManager.TransformToAdding((EditableAdapterBase)view);
			}
		}
		void IContainerDefaultValuesObject.ViewChanged(Lanlavik.Data.OwnedEditableObjectBase view)
		{
			ViewChanged(view);
		}

		/// <summary>
		/// Modifie si la vue "courante" (CurrentItem) est en cours d'édition.
		/// </summary>
		internal bool SaveBeforeNavigation()
		{
			// Returns whether navigation may go on. If a modified view is answered Yes, it stays
			// put when the save fails or an Error-level violation remains. An answer of No
			// discards the edits and moves. Any other answer stays. An unmodified view in editing
			// mode is cancelled silently. With no view, or outside editing, it moves.
			bool canNavigate = true;
			if (CurrentItem != null && IsEditing)
			{
				if (CurrentItem.IsModifying || CurrentItem.IsModified || CurrentItem.IsAdded)
				{
					MessageBoxResult result = DialogBox.ShowApplyUpdates(SaveRequestMessage);
					switch (result)
					{
						case MessageBoxResult.No:
							CancelEdit();
							break;
						case MessageBoxResult.Yes:
							canNavigate = Manager.SaveExecutedDefault(this) && HasViolation(BusinessViolationLevel.Error) == false && HasPropertiesViolation(BusinessViolationLevel.Error) == false;
							break;
						default:
							canNavigate = false;
							break;
					}
				}
				else
				{
					CancelEdit();
				}
			}
			return canNavigate;
		}




		protected override void GetKeysBindingUserInterface(UserControl userInterface, System.Collections.Generic.HashSet<KeyBinding> keysBinding)
		{
			base.GetKeysBindingUserInterface(userInterface, keysBinding);
			// Added after the base bindings: Ctrl+L goes to the previous item and Ctrl+R to the
			// next.
			keysBinding.Add(new KeyBinding(UIModuleManager.PreviousCommand, new KeyGesture(Key.L, ModifierKeys.Control)));
			keysBinding.Add(new KeyBinding(UIModuleManager.NextCommand, new KeyGesture(Key.R, ModifierKeys.Control)));
		}
	}

	#region ItemOfEntity
	/// <summary>
	/// Holds the module's current entity together with an identity of its own.
	/// </summary>
	public class ItemOfEntity<TEntity> : Lanlavik.Data.BindableObjectBase
		where TEntity : class
	{
		/// <summary>
		/// A new Guid for each instance, exposed as the [Key] BusinessResultId, so two holders of
		/// the same entity still have different keys.
		/// </summary>
		private readonly Guid _businessResultId = Guid.NewGuid();
		TEntity _currentItem;

		[Key]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[NotifyPropertyChangedOptions(false)]
		public object BusinessResultId { get { return _businessResultId; } }

		/// <summary>
		/// Plain storage with no notification; CurrentItem notifications come from the module's
		/// CurrentEntity setter.
		/// </summary>
		public TEntity CurrentItem
		{
			get { return _currentItem; }
			set { _currentItem = value; }
		}

		/// <summary>
		/// Starts true, so CurrentItem notifications are raised until the module turns them off.
		/// </summary>
		bool _canRaisePropertyForCurrentItem = true;
		internal bool CanRaisePropertyForCurrentItem
		{
			get { return _canRaisePropertyForCurrentItem; }
			set { _canRaisePropertyForCurrentItem = value; }
		}
	}
	#endregion

	#region UIItemModuleManager
	public class UIItemModuleManager : UIModuleManager
	{
		IUIItemModuleInternal _uiItemModule;

		IUIItemModuleInternal UIItemModule
		{
			get
			{
				// Cast from UIModule on first use and then cached; a module that does not
				// implement IUIItemModuleInternal makes the cast throw.
				if (_uiItemModule == null)
				{
					_uiItemModule = (IUIItemModuleInternal)UIModule;
				}
				return _uiItemModule;
			}
		}
		ICollectionView UIItemModuleAsCollectionView
		{
			get { return UIItemModule.CollectionViewAdapterForUIModuleManager; }
		}
		IUpdatableObject CurrentItem
		{
			// Null when the adapter has no current item or that item is not an IUpdatableObject.
			get { return UIItemModuleAsCollectionView.CurrentItem as IUpdatableObject; }
		}

		#region GetObject
		protected override object GetObjectHandled(object parameter)
		{
			// For this module's commands, the object is the current view rather than whatever the
			// base lookup returns.
			if (IsManagedByThisManager(parameter))
			{
				return CurrentItem;
			}
			return base.GetObjectHandled(parameter);
		}
		#endregion

		#region MoveCurrentTo
		internal bool OnMoveCurrentTo(object item)
		{
			try
			{
				// Goes through the module's interface setter, which casts to TEntity; an
				// incompatible item returns false instead of throwing.
				_uiItemModule.CurrentEntity = item;
			}
			catch (System.InvalidCastException)
			{
				// BZ#18410 : Avec la liaison SQLServerForPark faire Exporter l'urbanisme et fermer le Module URBANISME a généré une excetion à cet endroit
				// --> En faite le module n'était pas bien fermé
				return false;
			}

			return true;
		}
		#endregion

		#region MoveCurrentToFirst
		protected override bool OnFirstCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				// First stays enabled as long as the adapter is not positioned before the first
				// item.
				return (UIItemModuleAsCollectionView.IsCurrentBeforeFirst == false);
			}
			return base.OnFirstCanExecute(parameter);
		}
		protected override bool OnFirstExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				// On groupe les propertyChanged pour éviter la confirmation de modification de valeurs par défaut
				// sur la vue en cours
				IUpdatableObject item = UIItemModuleAsCollectionView.CurrentItem as IUpdatableObject;
				// Notifications are suspended only when leaving an item that is still being added.
				// The cast assumes the module derives from BindableObjectBase.
				if (item != null && item.IsAdding)
				{
					BindableObjectBase itemOfEntity = (BindableObjectBase)_uiItemModule;
					itemOfEntity.DisableRaisePropertyChanged();
					try
					{
						return UIItemModuleAsCollectionView.MoveCurrentToFirst();
					}
					finally
					{
						itemOfEntity.EnableRaisePropertyChanged();
						((IRaisePropertyChangedObject)_uiItemModule).RaisePropertiesChanged();
					}
				}
				else
				{
					return UIItemModuleAsCollectionView.MoveCurrentToFirst();
				}
			}
			// A command aimed at another module reports failure here instead of deferring to the
			// base, unlike the CanExecute overrides.
			return false;
		}

		// Delegué d'évènement pour ajouter le gestionnaire d'évènements sur mesure
		public event EventHandler<ExecutedEventArgs> FirstExecuted;
		internal bool OnMoveCurrentToFirst()
		{
			// Raises the event with a null parameter and returns whatever Success the handlers
			// left.
			ExecutedEventArgs e = new ExecutedEventArgs(null);
			LaunchExecutedEvent(FirstExecuted, "FirstExecuted", this, e);
			return e.Success;
		}
		#endregion

		#region MoveCurrentToPrevious
		protected override bool OnPreviousCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				return (UIItemModuleAsCollectionView.IsCurrentBeforeFirst == false);
			}
			return base.OnPreviousCanExecute(parameter);
		}
		protected override bool OnPreviousExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				// On groupe les propertyChanged pour éviter la confirmation de modification de valeurs par défaut
				// sur la vue en cours
				IUpdatableObject item = UIItemModuleAsCollectionView.CurrentItem as IUpdatableObject;
				if (item != null && item.IsAdding)
				{
					BindableObjectBase itemOfEntity = (BindableObjectBase)_uiItemModule;
					itemOfEntity.DisableRaisePropertyChanged();
					try
					{
						// When leaving an adding item, Previous moves to the last item, not to the
						// one before.
						return UIItemModuleAsCollectionView.MoveCurrentToLast();
					}
					finally
					{
						itemOfEntity.EnableRaisePropertyChanged();
						((IRaisePropertyChangedObject)_uiItemModule).RaisePropertiesChanged();
					}
				}
				else
				{
					return UIItemModuleAsCollectionView.MoveCurrentToPrevious();
				}
			}
			return false;
		}

		// Delegué d'évènement pour ajouter le gestionnaire d'évènements sur mesure
		public event EventHandler<ExecutedEventArgs> PreviousExecuted;
		internal bool OnMoveCurrentToPrevious()
		{
			ExecutedEventArgs e = new ExecutedEventArgs(null);
			LaunchExecutedEvent(PreviousExecuted, "PreviousExecuted", this, e);
			return e.Success;
		}
		#endregion

		#region MoveCurrentToNext
		protected override bool OnNextCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				// Next and Last are disabled only once the adapter is past the last item.
				return (UIItemModuleAsCollectionView.IsCurrentAfterLast == false);
			}
			return base.OnNextCanExecute(parameter);
		}
		protected override bool OnNextExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				return UIItemModuleAsCollectionView.MoveCurrentToNext();
			}
			return false;
		}

		// Delegué d'évènement pour ajouter le gestionnaire d'évènements sur mesure
		public event EventHandler<ExecutedEventArgs> NextExecuted;
		internal bool OnMoveCurrentToNext()
		{
			ExecutedEventArgs e = new ExecutedEventArgs(null);
			LaunchExecutedEvent(NextExecuted, "NextExecuted", this, e);
			return e.Success;
		}
		#endregion

		#region MoveCurrentToLast
		protected override bool OnLastCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				return (UIItemModuleAsCollectionView.IsCurrentAfterLast == false);
			}
			return base.OnLastCanExecute(parameter);
		}
		protected override bool OnLastExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				return UIItemModuleAsCollectionView.MoveCurrentToLast();
			}
			return false;
		}

		// Delegué d'évènement pour ajouter le gestionnaire d'évènements sur mesure
		public event EventHandler<ExecutedEventArgs> LastExecuted;
		internal bool OnMoveCurrentToLast()
		{
			ExecutedEventArgs e = new ExecutedEventArgs(null);
			LaunchExecutedEvent(LastExecuted, "LastExecuted", this, e);
			return e.Success;
		}
		#endregion

		#region Append

		// Permet d'indiquer si un append est en cours
		bool _appendExecuting = false;
		internal bool AppendExecuting
		{
			get { return _appendExecuting; }
		}

		protected override bool OnAppendExecuted(ExecutedEventArgs e)
		{
			// Default append handling runs first; this manager handles the append only if that did
			// not. The method returns true either way.
			if (AppendExecutedDefault(e.Parameter) == false)
			{
				if (IsManagedByThisManager(e.Parameter))
				{
					// The flag is set before LaunchApplyUpdates and checked again afterwards.
					// OnPostExecuted clears it when a warning stops the commit, which skips
					// AddNew. While the flag is set, the CurrentEntity setter leaves the adapter's
					// last action alone.
					_appendExecuting = true;
					try
					{
						if (LaunchApplyUpdates(e))
						{
							if (_appendExecuting)
							{
								((IEditableCollectionView)UIItemModuleAsCollectionView).AddNew();
							}
						}
					}
					finally
					{
						_appendExecuting = false;
					}
				}
			}
			return true;
		}

		// Delegué d'évènement pour ajouter le gestionnaire d'évènements sur mesure
		internal event EventHandler<ExecutedEventArgs> AppendExecuted;
		internal bool OnAppendExecutedEvent(object item)
		{
			IUpdatableObject uo = item as IUpdatableObject;
			// Handlers receive the UpdatedEntity of an IUpdatableObject, or the item itself
			// otherwise.
			object updatedItem = ((uo == null) ? item : uo.UpdatedEntity);
			ExecutedEventArgs e = new ExecutedEventArgs(updatedItem);
			LaunchExecutedEvent(AppendExecuted, "AppendExecuted", this, e);
			return e.Success;
		}

		#endregion

		#region Delete
		protected override bool OnDeleteExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				// The current view is captured before removal so it can be compared afterwards.
				object currentItem = CurrentItem;
				// Pas de notification au moment de supprimer la vue avant ajout en BdD
				// car cela provoquerait une notification avec la nouvelle vue en cours
				// (Microsoft avait impossé l'override de CollectionView.RemoveItem)
				IUpdatableObject IUCurrentItem = UIItemModuleAsCollectionView.CurrentItem as IUpdatableObject;
				BindableObjectBase itemOfEntity = (BindableObjectBase)_uiItemModule;
				// Notifications are suspended only while removing a view that is still being
				// added.
				bool disable = ((IUCurrentItem != null) && IUCurrentItem.IsAdding); // Pour BZ#16751 !!
				if (disable)
				{
					itemOfEntity.DisableRaisePropertyChanged();
				}
				try
				{
					((IEditableCollectionView)UIItemModuleAsCollectionView).Remove(currentItem);
					// If removal leaves nothing current, a new item is appended at once so the
					// module does not stay empty.
					if (CurrentItem == null)
					{
						this.Add();
					}
				}
				finally
				{
					if (disable)
					{
						itemOfEntity.EnableRaisePropertyChanged();
						((IRaisePropertyChangedObject)_uiItemModule).RaisePropertiesChanged();
					}
				}
				// Succeeds when the current item changed: either none is left, or it is a
				// different object. A removal that leaves the same view current returns false.
				return ((CurrentItem == null) || (CurrentItem.Equals(currentItem) == false));  // Pour BZ#16751 : a cause du ListView il se peut qu'on impossé le retour de System.Windows.Data.BindingOperations.SynchronizeEnumerable
			}
			return false;
		}
		#endregion

		bool _hostOkInProgress = false;
		internal override void OnHostOk(IUIModuleInternal module)
		{
			// OnCancelExecuted reads this flag: while host OK runs, cancelling an added item does
			// not append a replacement.
			_hostOkInProgress = true;
			try
			{
				base.OnHostOk(module);
			}
			finally
			{
				_hostOkInProgress = false;
			}
		}

		#region Post
		protected override bool OnPostCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				// Post is enabled exactly when the module is recordable.
				return UIItemModule.IsRecordable;
			}
			return base.OnPostCanExecute(parameter);
		}
		protected override bool OnPostExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				// On a le CurrentItem avant EndEdit (car lors du EndEdit avec refresh du tree, le _currentItem devient celui sélectionné en TreeView)
				IUpdatableObject _currentItem = CurrentItem;
				// A module that is not recordable or not modifying is handled as a Cancel and
				// reported as success.
				if ((UIItemModule.IsRecordable == true) && (UIItemModule.IsModifying == true))
				{
					IEditableCollectionView editableView = (IEditableCollectionView)UIItemModuleAsCollectionView;
					try
					{
						// The current item is read before committing. A new item is committed with
						// CommitNew and an existing one with CommitEdit.
						if (_currentItem.IsAdding)
						{
							editableView.CommitNew();
						}
						else
						{
							editableView.CommitEdit();
						}
					}
					catch (Lanlavik.Data.IWWarningException warningException)
					{
						// The message is shown only if it is non-empty. The post counts as
						// handled, and any append in progress stops before AddNew.
						if (!String.IsNullOrEmpty(warningException.Message))
						{
							Lanlavik.Windows.DialogBox.Warning(warningException.Message);
						}

						_appendExecuting = false; //On ne veut pas qu'un append soit exécuté dan ce cas là.
						return true;
					}
					// Succeeds only if the item has left editing mode after the commit.
					return (_currentItem.IsEditing == false);
				}
				else
				{
					OnCancelExecuted(e);
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Cancel
		protected override bool OnCancelCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				return UIItemModule.IsRecordable;
			}
			return base.OnCancelCanExecute(parameter);
		}
		protected override bool OnCancelExecuted(ExecutedEventArgs e)
		{
			if (IsManagedByThisManager(e.Parameter))
			{
				IUpdatableObject _currentItem = CurrentItem;
				// Items in the Added or Deleted state are discarded with CancelNew; every other
				// state reverts with CancelEdit.
				UpdatesPendingState state = _currentItem.UpdatesPendingState;
				if (state == UpdatesPendingState.Deleted || state == UpdatesPendingState.Added)
				{
					BindableObjectBase itemOfEntity = (BindableObjectBase)_uiItemModule;
					if (state == UpdatesPendingState.Deleted)
					{
						itemOfEntity.DisableRaisePropertyChanged();
					}
					try
					{
						((IEditableCollectionView)UIItemModuleAsCollectionView).CancelNew();
						// If the module is still editing after CancelNew, the cancel fails and no
						// replacement is added.
						if (UIItemModule.IsEditing == true)
						{
							return false;
						}
						// A replacement new item is appended unless host OK is running or the
						// module carries RemoveAddingWhenCanceling.
						if ((_hostOkInProgress == false) && (false == (UIModule as IUIModuleInternal).Options.Contains(UIItemModuleOptions.RemoveAddingWhenCanceling)))
						{
							((IEditableCollectionView)UIItemModuleAsCollectionView).AddNew();
						}
						return true;
					}
					finally
					{
						if (state == UpdatesPendingState.Deleted)
						{
							itemOfEntity.EnableRaisePropertyChanged();
							((IRaisePropertyChangedObject)_uiItemModule).RaisePropertiesChanged();
						}
					}
				}
				else
				{
					((IEditableCollectionView)UIItemModuleAsCollectionView).CancelEdit();
					return (UIItemModule.IsEditing == false);
				}
			}
			return false;
		}
		#endregion

		#region DeleteCurrentItem
		public event EventHandler<ExecutedEventArgs> DeleteCurrentItem;

		internal bool OnDeleteCurrentItem(object item)
		{
			IUpdatableObject uo = item as IUpdatableObject;
			object updatedItem = ((uo == null) ? item : uo.UpdatedEntity);
			ExecutedEventArgs e = new ExecutedEventArgs(updatedItem);
			LaunchExecutedEvent(DeleteCurrentItem, "DeleteCurrentItem", this, e);
			return e.Success;
		}

		protected override bool OnDeleteCanExecute(object parameter)
		{
			if (IsManagedByThisManager(parameter))
			{
				// Delete is enabled whenever there is a current view.
				return CurrentItem != null;
			}
			else
				return base.OnDeleteCanExecute(parameter);
		}
		#endregion

		#region DeleteNewCurrentItem
		// Déclarée directement en internal car non surchargée dans UIItemModule (à public si besoin, il faut aussi modifier la méthode)
		internal event EventHandler<ExecutedEventArgs> DeleteNewCurrentItem;

		internal bool OnDeleteNewCurrentItem(object item)
		{
			IUpdatableObject uo = item as IUpdatableObject;
			object updatedItem = ((uo == null) ? item : uo.UpdatedEntity);
			ExecutedEventArgs e = new ExecutedEventArgs(updatedItem);
			LaunchExecutedEvent(DeleteNewCurrentItem, "DeleteNewCurrentItem", this, e);
			return e.Success;
		}
		#endregion

		#region Method
		public object Add()
		{
			// Runs the append command with the module as parameter. Returns the current item only
			// if it is now being added, so a refused append or a declined save gives null.
			ExecutedEventArgs e = new ExecutedEventArgs(UIModule);
			AppendCommand_ExecutedInternal(e);
			UpdatableObjectBase currentItem = UIItemModuleAsCollectionView.CurrentItem as UpdatableObjectBase;
			return (currentItem != null && currentItem.IsAdding) ? currentItem : null;
		}
		public bool MoveCurrentTo(object item)
		{
			// Null is rejected. These public moves go straight to the adapter, skipping
			// IsManagedByThisManager and the Executed events.
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return UIItemModuleAsCollectionView.MoveCurrentTo(item);
		}
		public bool MoveCurrentToFirst()
		{
			return UIItemModuleAsCollectionView.MoveCurrentToFirst();
		}
		public bool MoveCurrentToPrevious()
		{
			return UIItemModuleAsCollectionView.MoveCurrentToPrevious();
		}
		public bool MoveCurrentToNext()
		{
			return UIItemModuleAsCollectionView.MoveCurrentToNext();
		}
		public bool MoveCurrentToLast()
		{
			return UIItemModuleAsCollectionView.MoveCurrentToLast();
		}
		#endregion
	}
	#endregion

	#region UIItemModuleOptions
	public class UIItemModuleOptions : UIModuleBaseOptions
	{
		private static readonly UIItemModuleOptions Instance = null;
		/// <summary>
		/// Read by OnCancelExecuted to stop a replacement item from being appended after a cancel.
		/// </summary>
		internal static readonly UIModuleOption RemoveAddingWhenCanceling = new UIModuleOption("RemoveAddingWhenCanceling", false);

		static UIItemModuleOptions()
		{
			// The static constructor creates the single instance; the constructor is protected, so
			// only derived types can create others.
			if (UIItemModuleOptions.Instance == null)
			{
				UIItemModuleOptions.Instance = new UIItemModuleOptions();
			}
		}
		protected UIItemModuleOptions()
		{
		}
	}
	#endregion
}
