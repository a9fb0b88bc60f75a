/*
 * Keeps a navigation list view and an item-editing module pointing at the same record, in both
 * directions. Assigning NavigationListView or ItemModule first unhooks every handler and then
 * rehooks them once both are set: the module manager's navigation, save, delete and append events
 * drive the list cursor, while the list's change events save the module and then load the matching
 * item entity into it. The _areNavigationEventsActives flag is cleared around every list change
 * the class makes itself, so its own list handlers ignore those changes. Converting, updating and
 * matching entities are left to public events, and AreMatchedEntities must have a subscriber
 * before any matching runs.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using System.Windows.Data;
using System.Windows.Threading;
using System.Windows;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Cette classe permet d'assurer la synchronisation entre une liste (ListView) et un élément en cours (UIItemModule) qui est l'élément courant de la liste. 
    /// Elle connecte automatiquement les UIItemModuleManager.Next, UIItemModuleManager.Add, UIItemModuleManager.Delete à la liste.
    /// </summary>
    public class UIItemModuleSynchronizer<TItemEntity, TItemEntityView, TListEntity, TListEntityView, TModuleManager>
        where TItemEntity : class
        where TItemEntityView : ViewBase<TItemEntity>
        where TListEntity : class
        where TListEntityView : ViewBase<TListEntity>
        where TModuleManager : UIItemModuleManager, new()
    {
        private ListView<TListEntityView> _navigationListView;
        private UIItemModule<TItemEntity, TItemEntityView, TModuleManager> _itemModule;
        /// <summary>
        /// List view recorded by PreviewMove before each navigation command, or the placeholder
        /// view appended by SynchronizeWithAddingItem; the two delete handlers remove this entry
        /// from the list and then reset it to null.
        /// </summary>
        private TListEntityView _previousNavigationCurrentItem;
        /// <summary>
        /// Pending reload queued by Manager_DeleteNewCurrentItem; it is aborted when the list
        /// cursor changes first, so the older reload cannot later overwrite the entity loaded for
        /// the new cursor.
        /// </summary>
        private DispatcherOperation _replaceCurrentItemAfterRemoveNew;
        /// <summary>
        /// While false, both list change handlers return without saving or loading anything; it is
        /// set false only inside try/finally blocks, so an exception still restores it to true.
        /// </summary>
        private bool _areNavigationEventsActives = true;
        /// <summary>
        /// Pending deferred Add from OnMoveItemModuleWhenCurrentItemIsNull; a new request aborts
        /// the earlier one, so at most one Add is waiting at a time.
        /// </summary>
        private DispatcherOperation _dispatcherOperationCreateCurrentItemNull = null;

        /// <summary>
        /// La liste pour la navigation.
        /// </summary>
        public ListView<TListEntityView> NavigationListView
        {
            get
            {
                return _navigationListView;
            }
            set
            {
                // Unwiring before the assignment detaches the handlers from the old instance, and
                // assigning the same value again unhooks and rehooks it, so no handler is ever
                // subscribed twice.
                UnwireEvents();
                _navigationListView = value;
                WireEvents();
            }
        }
        /// <summary>
        /// L'élément en cours.
        /// </summary>
        public UIItemModule<TItemEntity, TItemEntityView, TModuleManager> ItemModule
        {
            get
            {
                return _itemModule;
            }
            set
            {
                UnwireEvents();
                _itemModule = value;
                WireEvents();
            }
        }

        private void WireEvents()
        {
            // Until both objects are set this does nothing, so the first of the two assignments
            // only stores its value.
            if (_navigationListView != null && _itemModule != null)
            {

                //Options
                _itemModule.OptionsInternal.CollectionChanged += new NotifyCollectionChangedEventHandler(ItemModule_Options_CollectionChanged);
                // The options handler is subscribed just before this line and throws if this
                // option is later removed while wired; it sees the option already present, so
                // adding it here does not throw.
                _itemModule.AddOption(UIItemModuleOptions.RemoveAddingWhenCanceling);

                //Save
                _itemModule.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
                //DeleteCurrentItem
                _itemModule.Manager.DeleteCurrentItem += new EventHandler<ExecutedEventArgs>(Manager_DeleteCurrentItem);
                //DeleteNewCurrentItem
                _itemModule.Manager.DeleteNewCurrentItem += new EventHandler<ExecutedEventArgs>(Manager_DeleteNewCurrentItem);
                //First
                _itemModule.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
                //Previous
                _itemModule.Manager.PreviousExecuted += new EventHandler<ExecutedEventArgs>(Manager_PreviousExecuted);
                //Next
                _itemModule.Manager.NextExecuted += new EventHandler<ExecutedEventArgs>(Manager_NextExecuted);
                //Last
                _itemModule.Manager.LastExecuted += new EventHandler<ExecutedEventArgs>(Manager_LastExecuted);
                //Add
                _itemModule.Manager.AppendExecuted += new EventHandler<ExecutedEventArgs>(Manager_AppendExecuted);

                // The preview handler can veto a cursor move through e.Handled; the change handler
                // then copies the new list item into the module.
                _navigationListView.PreviewCurrentItemChange += new EventHandler<PreviewCurrentItemChangeEventArgs<TListEntityView>>(CurrentItemsProperty_PreviewCurrentItemChange);
                _navigationListView.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<TListEntityView>>(CurrentItemsProperty_CurrentItemChange);

                //lors du premier Wired, on positionne l'élément en cours sur l'élément de la liste.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(delegate
                {
                    // Queued at Loaded priority instead of running inside the setter; every
                    // successful wiring queues one such call, and a list without a current item
                    // sends control to OnMoveItemModuleWhenCurrentItemIsNull.
                    MoveItemModuleToNavigationCurrentItem();
                }), DispatcherPriority.Loaded);

            }
        }

        private void UnwireEvents()
        {
            if (_itemModule != null)
            {
                //Options
                _itemModule.OptionsInternal.CollectionChanged -= new NotifyCollectionChangedEventHandler(ItemModule_Options_CollectionChanged);

                _itemModule.Manager.SaveExecuted -= new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
                //DeleteCurrentItem
                _itemModule.Manager.DeleteCurrentItem -= new EventHandler<ExecutedEventArgs>(Manager_DeleteCurrentItem);
                //DeleteNewCurrentItem
                _itemModule.Manager.DeleteNewCurrentItem -= new EventHandler<ExecutedEventArgs>(Manager_DeleteNewCurrentItem);
                //First
                _itemModule.Manager.FirstExecuted -= new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
                //Previous
                _itemModule.Manager.PreviousExecuted -= new EventHandler<ExecutedEventArgs>(Manager_PreviousExecuted);
                //Next
                _itemModule.Manager.NextExecuted -= new EventHandler<ExecutedEventArgs>(Manager_NextExecuted);
                //Last
                _itemModule.Manager.LastExecuted -= new EventHandler<ExecutedEventArgs>(Manager_LastExecuted);
                //Add
                _itemModule.Manager.AppendExecuted -= new EventHandler<ExecutedEventArgs>(Manager_AppendExecuted);

                // The options handler was detached a few lines above, so removing the option here
                // does not raise its NotSupportedException.
                _itemModule.RemoveOption(UIItemModuleOptions.RemoveAddingWhenCanceling);
            }
            if (_navigationListView != null)
            {
                _navigationListView.PreviewCurrentItemChange -= new EventHandler<PreviewCurrentItemChangeEventArgs<TListEntityView>>(CurrentItemsProperty_PreviewCurrentItemChange);
                _navigationListView.CurrentItemChange -= new EventHandler<CurrentItemChangeEventArgs<TListEntityView>>(CurrentItemsProperty_CurrentItemChange);
            }
        }

        /// <summary>
        /// Applies a list cursor change to the module, unless events are paused or the module
        /// refuses to save.
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<TListEntityView> e)
        {
            //Lorsque la navigation est active, les deux éléments navigation doivent être en correspondance.
            if (_areNavigationEventsActives)
            {
                // A move that starts from no list item runs the same save check as the preview
                // handler; on failure the add placeholder is re-appended when adding, and the
                // change is not copied to the module.
                if (e.OldCurrentItem == null)
                {
                    var success = ItemModule.SaveBeforeNavigation();
                    if (!success)
                    {
                        if (_isAdding)
                            this.SynchronizeWithAddingItem();
                        e.Handled = true;
                    }
                }
                if (!e.Handled)
                {
                    // With no new list item, the choice is left to
                    // OnMoveItemModuleWhenCurrentItemIsNull, which by default queues an Add.
                    if (e.NewCurrentItem == null)
                    {
                        this.OnMoveItemModuleWhenCurrentItemIsNull();
                    }
                    else
                    {
                        // A reload still queued after deleting a new item would overwrite the
                        // entity loaded just below, so it is cancelled here.
                        if (_replaceCurrentItemAfterRemoveNew != null)
                        {
                            _replaceCurrentItemAfterRemoveNew.Abort();
                            _replaceCurrentItemAfterRemoveNew = null;
                        }
                        // The entity comes from the list's CurrentItem, not from e.NewCurrentItem,
                        // and is converted by the LoadItemEntityFromNavigationEntity subscribers.
                        _itemModule.CurrentEntity = this.OnLoadItemEntityFromNavigationEntity((TListEntity)_navigationListView.CurrentItem.Entity);
                        UpdateLastMoveAction();
                    }
                }
            }
        }

        /// <summary>
        /// Maps the list position to a move action: position 0 gives First, position Count - 1
        /// gives Last, anything else gives Nothing. With 5 items, position 4 gives Last; with 1
        /// item, position 0 gives First because that test runs first.
        /// </summary>
        private void UpdateLastMoveAction()
        {
            if (_navigationListView.CurrentPosition == 0)
                _itemModule.CollectionViewAdapterForUIModuleManager.LastMoveAction = UIItemModuleAsCollectionViewAdapter<TItemEntity, TItemEntityView, TModuleManager>.MoveAction.First;
            else if (_navigationListView.CurrentPosition == _navigationListView.Count - 1)
                _itemModule.CollectionViewAdapterForUIModuleManager.LastMoveAction = UIItemModuleAsCollectionViewAdapter<TItemEntity, TItemEntityView, TModuleManager>.MoveAction.Last;
            else
                _itemModule.CollectionViewAdapterForUIModuleManager.LastMoveAction = UIItemModuleAsCollectionViewAdapter<TItemEntity, TItemEntityView, TModuleManager>.MoveAction.Nothing;
        }

        /// <summary>
        /// Any cursor move is preceded by saving the module; a failed save cancels the move, and
        /// while adding the placeholder row is re-appended.
        /// </summary>
        private void CurrentItemsProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<TListEntityView> e)
        {
            //Lorsque la navigation est active, les deux éléments navigation doivent être en correspondance.
            if (_areNavigationEventsActives)
            {
                var success = ItemModule.SaveBeforeNavigation();
                if (!success)
                {
                    if (_isAdding)
                        this.SynchronizeWithAddingItem();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs before each navigation command: if the list lost its cursor while the module still
        /// has an item, the list is first moved to the matching entry, then that entry is recorded
        /// for the delete handlers.
        /// </summary>
        private void PreviewMove()
        {
            if (_navigationListView.CurrentItem == null && _itemModule.CurrentItem != null)//Si l'élément de navigation en cours est null, on positionne la navigation dessus.
            {
                MoveNavigationModuleToItemCurrentItem();
            }
            _previousNavigationCurrentItem = _navigationListView.CurrentItem;
        }

        /// <summary>
        /// Scans the list in order and moves the cursor to the first view whose entity
        /// OnAreMatchedEntities accepts. If no view matches, the cursor stays where it is; an empty
        /// list is passed to OnMoveItemModuleWhenCurrentItemIsNull.
        /// </summary>
        private void MoveNavigationModuleToItemCurrentItem()
        {
            var enumerator = _navigationListView.AsEnumerable().GetEnumerator();
            var hasValue = enumerator.MoveNext();
            if (!hasValue)
                this.OnMoveItemModuleWhenCurrentItemIsNull();

            while (hasValue)
            {
                if (this.OnAreMatchedEntities(_itemModule.CurrentItem.Entity, enumerator.Current.Entity))
                {
                    if (enumerator.Current != null)
                    {
                        // Events are paused so this cursor move neither triggers a save nor
                        // reloads the module's entity.
                        _areNavigationEventsActives = false;
                        try
                        {
                            _navigationListView.MoveCurrentTo(enumerator.Current);
                        }
                        finally
                        {
                            _areNavigationEventsActives = true;
                        }
                    }
                    hasValue = false;
                }
                else
                {
                    hasValue = enumerator.MoveNext();
                }
            }
        }

        /// <summary>
        /// True while the module's current item is being added or has just been added; false when
        /// the module has no current item.
        /// </summary>
        private bool _isAdding
        {
            get
            {
                return this._itemModule.CurrentItem != null && (_itemModule.CurrentItem.IsAdding || _itemModule.CurrentItem.IsAdded);
            }
        }

        private void ItemModule_Options_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // RemoveAddingWhenCanceling must stay in the module's options as long as the
            // synchronizer is wired.
            if (!_itemModule.Options.Contains(UIItemModuleOptions.RemoveAddingWhenCanceling))
                throw new NotSupportedException("The option 'UIItemModuleOptions.RemoveAddingWhenCanceling' should not be deleted module");
        }

        /// <summary>
        /// Each navigation command records the current list item, moves the list cursor, and
        /// reports the list's move result as the command's success; the module itself is loaded by
        /// the change handler.
        /// </summary>
        private void Manager_LastExecuted(object sender, ExecutedEventArgs e)
        {
            PreviewMove();
            e.Success = _navigationListView.MoveCurrentToLast();
        }

        private void Manager_NextExecuted(object sender, ExecutedEventArgs e)
        {
            PreviewMove();
            e.Success = _navigationListView.MoveCurrentToNext();
        }

        private void Manager_PreviousExecuted(object sender, ExecutedEventArgs e)
        {
            // While adding, the new record acts as if it followed the list, so Previous moves to
            // the last list item instead of stepping back one.
            PreviewMove();
            //En ajout, l'élément précédent est le dernier de la liste.
            if (_isAdding)
                e.Success = _navigationListView.MoveCurrentToLast();
            else
                e.Success = _navigationListView.MoveCurrentToPrevious();
        }

        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            PreviewMove();
            e.Success = _navigationListView.MoveCurrentToFirst();
        }

        /// <summary>
        /// After a successful delete, the entry recorded before the last navigation or add is
        /// removed with events paused; after a failed delete, the list cursor is realigned with the
        /// module's item.
        /// </summary>
        private void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
            if (e.Success)
            {
                if (_previousNavigationCurrentItem != null)
                {
                    _areNavigationEventsActives = false;
                    try
                    {
                        _navigationListView.Remove(_previousNavigationCurrentItem);
                        _previousNavigationCurrentItem = null;
                    }
                    finally
                    {
                        _areNavigationEventsActives = true;
                    }
                }
            }
            else
            {
                MoveNavigationModuleToItemCurrentItem();
            }
        }

        /// <summary>
        /// Removes the placeholder row of a cancelled add; IndexOf returns -1 when the row is
        /// already gone, and then nothing is removed.
        /// </summary>
        private void Manager_DeleteNewCurrentItem(object sender, ExecutedEventArgs e)
        {
            _areNavigationEventsActives = false;
            try
            {
                var indexOfPreviousCurrentItem = _navigationListView.IndexOf(_previousNavigationCurrentItem);
                if (indexOfPreviousCurrentItem != -1)
                {
                    _navigationListView.RemoveAt(indexOfPreviousCurrentItem);
                }
                _previousNavigationCurrentItem = null;

                // Queued at Normal priority, so the list's current item is read after this handler
                // has returned; the handle is kept so a cursor change made first can abort it.
                _replaceCurrentItemAfterRemoveNew = ApplicationBase.Current.Dispatcher.BeginInvoke(new Action(delegate
                {
                    _replaceCurrentItemAfterRemoveNew = null;
                    if (_navigationListView.CurrentItem != null)
                    {
                        _itemModule.CurrentEntity = this.OnLoadItemEntityFromNavigationEntity((TListEntity)_navigationListView.CurrentItem.Entity);
                        UpdateLastMoveAction();
                    }
                }), DispatcherPriority.Normal);
            }
            finally
            {
                _areNavigationEventsActives = true;
            }
        }

        /// <summary>
        /// A new record in the module gets a matching empty row in the list.
        /// </summary>
        private void Manager_AppendExecuted(object sender, ExecutedEventArgs e)
        {
            SynchronizeWithAddingItem();
        }

        /// <summary>
        /// Copies the list's current item into the module, or falls back to the null handling when
        /// the list has none; unlike the change handler, it does not update LastMoveAction.
        /// </summary>
        private void MoveItemModuleToNavigationCurrentItem()
        {
            if (_navigationListView.CurrentItem == null)
            {
                this.OnMoveItemModuleWhenCurrentItemIsNull();
            }
            else
            {
                _itemModule.CurrentEntity = this.OnLoadItemEntityFromNavigationEntity((TListEntity)_navigationListView.CurrentItem.Entity);
            }
        }

        /// <summary>
        /// Only a successful save is pushed to the list: an added record becomes a new list entity,
        /// and a modified one updates the current list entity, each with events paused so the list
        /// changes do not start another save.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            var success = e.Success;
            if (success)
            {
                if (_itemModule.CurrentItem.IsAdded)
                {
                    _areNavigationEventsActives = false;
                    FrameworkElement focusComponent = BindingHelper.GetFocusComponent();
                    try
                    {
                        var newTListEntity = this.OnCreateNavigationEntityFromItemEntity(_itemModule.CurrentEntity);

                        // Takes the selection flag of the last view that is not WPF's new-item
                        // placeholder and gives it to the view for the saved entity.
                        var isSelected = (_navigationListView.LastOrDefault(view => view != CollectionView.NewItemPlaceholder) as IEntityViewBase).IsSelected;

                        // The new list entity comes from the CreateNavigationEntityFromItemEntity
                        // subscribers; AddEntity returns the index that is used to reach its view.
                        var addingIndex = _navigationListView.AddEntity(newTListEntity);
                        (this._navigationListView[addingIndex] as IEntityViewBase).IsSelected = isSelected;
                        isSelected = false;
                    }
                    finally
                    {
                        _areNavigationEventsActives = true;
                    }
                }
                else if (_itemModule.CurrentItem.IsModified)
                {
                    var item = _navigationListView.CurrentItem;
                    if (item != null)
                    {
                        _areNavigationEventsActives = false;
                        try
                        {
                            // The list entity is updated by subscribers, and Refresh makes the
                            // list show the new values.
                            this.OnUpdateNavigationEntityWithItemEntity(_itemModule.CurrentItem.Entity, item.Entity);
                            _navigationListView.Refresh();
                        }
                        finally
                        {
                            _areNavigationEventsActives = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing without a list. Otherwise it queues, at Normal priority, an empty list view
        /// built through its parameterless constructor, marked as not recordable, added with the
        /// Fill state and recorded so the delete handlers can remove it.
        /// </summary>
        private void SynchronizeWithAddingItem()
        {
            if (_navigationListView != null)
            {
                ApplicationBase.Current.Dispatcher.BeginInvoke(new Action(delegate
                {
                    _areNavigationEventsActives = false;
                    try
                    {
                        TListEntityView addingView = (TListEntityView)typeof(TListEntityView).GetConstructor(new Type[0]).Invoke(new object[0]);
                        addingView.CanViewIsRecordable = false;
                        _navigationListView.Add(addingView, ListViewAddState.Fill);
                        _previousNavigationCurrentItem = addingView;
                    }
                    finally
                    {
                        _areNavigationEventsActives = true;
                    }
                }), DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Met à jour l'entité de navigation à partir de l'entité de l'élément en cours.
        /// </summary>
        /// <param name="itemEntity">L'entité de l'élément en cours.</param>
        /// <param name="navigationEntity">L'entité de navigation à mettre à jour.</param>
        protected virtual void OnUpdateNavigationEntityWithItemEntity(TItemEntity itemEntity, TListEntity navigationEntity)
        {
            // Without a subscriber the list entity is left unchanged.
            if (UpdateNavigationEntityWithItemEntity != null)
            {
                var args = new NavigationEventArgs<TItemEntity, TListEntity>() { ItemEntity = itemEntity, NavigationEntity = navigationEntity };
                UpdateNavigationEntityWithItemEntity(this, args);
            }
        }

        /// <summary>
        /// Se produit lorsque l'entité de navigation doit être mise à jour à partir de l'entité de l'élément en cours.
        /// </summary>
        public event EventHandler<NavigationEventArgs<TItemEntity, TListEntity>> UpdateNavigationEntityWithItemEntity;

        /// <summary>
        /// Crée l'entité de navigation correspondant à l'entité de l'élément en cours.
        /// </summary>
        /// <param name="itemEntity">L'entité de l'élément en cours.</param>
        /// <returns>L'entité de navigation créée.</returns>
        protected virtual TListEntity OnCreateNavigationEntityFromItemEntity(TItemEntity itemEntity)
        {
            // Without a subscriber this returns null, because TListEntity is a class; otherwise it
            // returns whatever entity the handler put in args.
            if (CreateNavigationEntityFromItemEntity != null)
            {
                var args = new NavigationEventArgs<TItemEntity, TListEntity>() { ItemEntity = itemEntity };
                CreateNavigationEntityFromItemEntity(this, args);
                return args.NavigationEntity;
            }
            return default(TListEntity);
        }

        /// <summary>
        /// Se produit lorsqu'une entité de navigation doit être créée à partir de l'entité de l'élément en cours.
        /// </summary>
        public event EventHandler<NavigationEventArgs<TItemEntity, TListEntity>> CreateNavigationEntityFromItemEntity;

        /// <summary>
        /// Charge l'entité de l'élément en cours à partir de l'entité de navigation.
        /// </summary>
        /// <param name="navigationEntity">L'entité de navigation.</param>
        /// <returns>L'entité de l'élément en cours.</returns>
        protected virtual TItemEntity OnLoadItemEntityFromNavigationEntity(TListEntity navigationEntity)
        {
            // Without a subscriber this returns null; otherwise it returns the item entity the
            // handler put in args.
            if (LoadItemEntityFromNavigationEntity != null)
            {
                var args = new NavigationEventArgs<TItemEntity, TListEntity>() { NavigationEntity = navigationEntity };
                LoadItemEntityFromNavigationEntity(this, args);
                return args.ItemEntity;
            }
            return default(TItemEntity);
        }

        /// <summary>
        /// Se produit lorsque l'entité de l'élément en cours doit être chargée à partir de l'entité de navigation.
        /// </summary>
        public event EventHandler<NavigationEventArgs<TItemEntity, TListEntity>> LoadItemEntityFromNavigationEntity;

        /// <summary>
        /// Positionne l'élément en cours lorsque la navigation n'a pas d'élément courant.
        /// Par défaut, un ajout est lancé.
        /// </summary>
        protected virtual void OnMoveItemModuleWhenCurrentItemIsNull()
        {
            // A subscriber takes the place of the default behaviour entirely. Otherwise an Add is
            // queued at Loaded priority, any earlier queued Add is aborted first, and the list is
            // checked again when it runs, so nothing is added if the list has gained a current
            // item by then.
            if (MoveItemModuleWhenCurrentItemIsNull != null)
            {
                MoveItemModuleWhenCurrentItemIsNull(this, new EventArgs());
            }
            else
            {
                if (_dispatcherOperationCreateCurrentItemNull != null)
                {
                    _dispatcherOperationCreateCurrentItemNull.Abort();
                    _dispatcherOperationCreateCurrentItemNull = null;
                }
                _dispatcherOperationCreateCurrentItemNull = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(delegate
                {
                    _dispatcherOperationCreateCurrentItemNull = null;
                    if (_navigationListView.CurrentItem == null)
                    {
                        _itemModule.Manager.Add();
                    }
                }), DispatcherPriority.Loaded);
            }
        }

        /// <summary>
        /// Se produit lorsque la navigation n'a pas d'élément courant.
        /// </summary>
        public event EventHandler<EventArgs> MoveItemModuleWhenCurrentItemIsNull;

        /// <summary>
        /// Indique si l'entité de l'élément en cours correspond à l'entité de navigation.
        /// </summary>
        /// <param name="itemEntity">L'entité de l'élément en cours.</param>
        /// <param name="navigationEntity">L'entité de navigation.</param>
        /// <returns>true si les entités correspondent.</returns>
        protected virtual bool OnAreMatchedEntities(TItemEntity itemEntity, TListEntity navigationEntity)
        {
            // The match is whatever the handler leaves in args.IsMatch; with no subscriber every
            // match request throws.
            if (AreMatchedEntities != null)
            {
                var args = new MatchNavigationEventArgs<TItemEntity, TListEntity>() { ItemEntity = itemEntity, NavigationEntity = navigationEntity };
                AreMatchedEntities(this, args);
                return args.IsMatch;
            }
            throw new NotSupportedException("The event AreMatchedEntities should be wired !");
        }

        /// <summary>
        /// Se produit pour savoir si l'entité de l'élément en cours correspond à une entité de navigation.
        /// </summary>
        public event EventHandler<MatchNavigationEventArgs<TItemEntity, TListEntity>> AreMatchedEntities;
    }

    /// <summary>
    /// Cette classe permet d'assurer la synchronisation entre une liste (ListView) et un élément en cours (UIItemModule) qui est l'élément courant de la liste. 
    /// Elle connecte automatiquement les UIItemModuleManager.Next, UIItemModuleManager.Add, UIItemModuleManager.Delete à la liste.
    /// </summary>
    public class UIItemModuleSynchronizer<TItemEntity, TItemEntityView, TListEntity, TListEntityView>
        : UIItemModuleSynchronizer<TItemEntity, TItemEntityView, TListEntity, TListEntityView, UIItemModuleManager>
        where TItemEntity : class
        where TItemEntityView : ViewBase<TItemEntity>
        where TListEntity : class
        where TListEntityView : ViewBase<TListEntity>
    {

    }

    /// <summary>
    /// Cette classe permet d'assurer la synchronisation entre une liste (ListView) et un élément en cours (UIItemModule) qui est l'élément courant de la liste. 
    /// Elle connecte automatiquement les UIItemModuleManager.Next, UIItemModuleManager.Add, UIItemModuleManager.Delete à la liste.
    /// </summary>
    public class UIItemModuleSynchronizer<TEntity, TEntityView>
        : UIItemModuleSynchronizer<TEntity, TEntityView, TEntity, TEntityView>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
    {

    }
}
