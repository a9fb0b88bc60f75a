/*
 * Exposes one UIItemModule to WPF as an ICollectionView and IEditableCollectionView that track a
 * single current item, with no item list behind them. Navigation calls go to the module's Manager.
 * LastMoveAction records the last navigation result, and the before-first and after-last answers
 * are derived from it. AddNew, CancelNew and Remove coordinate through the _inAddNewObject,
 * _isCancelingNew and _isRemoving fields, so CancelNew can be re-entered and TransformToAdding can
 * recognise the new item's view. Members that have no single-item meaning throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    class UIItemModuleAsCollectionViewAdapter<TEntity, TEntityView, TModuleManager> : CollectionViewAdapterBase, ICollectionView, IEditableCollectionView
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TModuleManager : UIItemModuleManager, new()
    {
        /// <summary>
        /// Records how the current item was last reached; Adding is set by TransformToAdding for a
        /// freshly created item.
        /// </summary>
        internal enum MoveAction
        {
            Nothing = 0,
            Adding = 1,
            First = 2,
            Last = 3,
            Next = 4,
            Previous = 9
        }

        /// <summary>
        /// True only for the duration of Remove; a nested CancelNew reads it to decide whether to
        /// call AfterDelete.
        /// </summary>
        bool _isRemoving = false;

        UIItemModule<TEntity, TEntityView, TModuleManager> UIItemModule { get { return (UIItemModule<TEntity, TEntityView, TModuleManager>)Owner; } }

        private MoveAction _lastMoveAction = MoveAction.Nothing;

        /// <summary>
        /// Holds the entity that AddNew is creating, and only until AddNew returns.
        /// </summary>
        private object _inAddNewObject = null;
        /// <summary>
        /// Marks an outer CancelNew in progress, so a re-entrant call takes the clearing branch
        /// instead.
        /// </summary>
        bool _isCancelingNew = false;

        internal UIItemModuleAsCollectionViewAdapter(UIItemModule<TEntity, TEntityView, TModuleManager> owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Returns true when a handler cancelled; the arguments are built as cancelable, so any
        /// subscriber can veto a move.
        /// </summary>
        bool OnCurrentChanging()
        {
            if (CurrentChanging != null)
            {
                CurrentChangingEventArgs e = new CurrentChangingEventArgs(true);
                CurrentChanging(this, e);
                return e.Cancel;
            }
            return false;
        }

        internal MoveAction LastMoveAction
        {
            get { return _lastMoveAction; }
            set
            {
                _lastMoveAction = value;
            }
        }

        #region ICollectionView Membres

        /// <summary>
        /// Reduces to: no current item, or the last move was Last or Adding. After
        /// MoveCurrentToNext fails, LastMoveAction is Last, so this returns true even though
        /// CurrentItem is still set.
        /// </summary>
        bool ICollectionView.IsCurrentAfterLast
        {
            get
            {
                return !(UIItemModule.CurrentItem != null && LastMoveAction != MoveAction.Last)
                    || LastMoveAction == MoveAction.Adding;
            }
        }

        bool ICollectionView.IsCurrentBeforeFirst
        {
            get
            {
                // True when there is no current item or the last recorded move is First.
                return UIItemModule.CurrentItem == null
                    || LastMoveAction == MoveAction.First;
            }
        }

        public bool IsEmpty { get { return false; } }    // Count est trop chere pour MasterDetail[TPoste](chargement du detail) : Donc false

        /// <summary>
        /// Each MoveCurrentTo* method asks CurrentChanging first and only then the Manager.
        /// LastMoveAction changes only when navigation was not vetoed.
        /// </summary>
        public bool MoveCurrentTo(object item)
        {
            bool result = false;
            if (OnCurrentChanging() == false)
            {
                if (UIItemModule.Manager.OnMoveCurrentTo(item))
                {
                    result = true;
                    LastMoveAction = MoveAction.Nothing;
                }
            }
            return result;
        }

        public bool MoveCurrentToFirst()
        {
            bool result = false;
            if (OnCurrentChanging() == false)
            {
                if (UIItemModule.Manager.OnMoveCurrentToFirst())
                {
                    result = true;
                    LastMoveAction = MoveAction.First;
                }
            }
            return result;
        }

        public bool MoveCurrentToLast()
        {
            bool result = false;
            if (OnCurrentChanging() == false)
            {
                if (UIItemModule.Manager.OnMoveCurrentToLast())
                {
                    result = true;
                    LastMoveAction = MoveAction.Last;
                }
            }
            return result;
        }

        public bool MoveCurrentToNext()
        {
            bool result = false;
            if (OnCurrentChanging() == false)
            {
                if (UIItemModule.Manager.OnMoveCurrentToNext())
                {
                    result = true;
                    LastMoveAction = MoveAction.Next;
                }
                else
                {
                    // A failed Next records Last, which makes IsCurrentAfterLast true and lets
                    // Remove skip trying Next.
                    LastMoveAction = MoveAction.Last;
                }
            }
            return result;
        }

        public bool MoveCurrentToPrevious()
        {
            bool result = false;
            if (OnCurrentChanging() == false)
            {
                if (UIItemModule.Manager.OnMoveCurrentToPrevious())
                {
                    result = true;
                    LastMoveAction = MoveAction.Previous;
                }
                else
                {
                    // A failed Previous records First, which makes IsCurrentBeforeFirst true.
                    LastMoveAction = MoveAction.First;
                }
            }
            return result;
        }

        public void InitializeLastAction()
        {
            LastMoveAction = MoveAction.Nothing;
        }

        public bool IsEditingItem
        {
            get
            {
                // Editing state comes from the current view, not from the module.
                TEntityView entityView = UIItemModule.CurrentItem;
                return entityView != null && entityView.IsEditing;
            }
        }

        public bool IsEditedItem
        {
            get
            {
                return UIItemModule.CurrentItem != null && UIItemModule.CurrentItem.IsModified;
            }
        }

        // On est jamais "vraiment" paginable
        public bool CanFilter { get { throw new NotImplementedException(); } }

        public bool CanGroup { get { throw new NotImplementedException(); } }

        public bool CanSort { get { throw new NotImplementedException(); } }

        public bool Contains(object item)
        {
            // item == TEntityView et not entity !!!
            throw new NotImplementedException();
        }

        public CultureInfo Culture
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public event EventHandler CurrentChanged;

        void OnCurrentChanged()
        {
            if (CurrentChanged != null)
            {
                CurrentChanged(this, EventArgs.Empty);
            }
        }

        public event System.ComponentModel.CurrentChangingEventHandler CurrentChanging;

        /// <summary>
        /// The module's current view (TEntityView), never the raw entity.
        /// </summary>
        public object CurrentItem
        {
            get
            {
                return UIItemModule.CurrentItem;
            }
        }

        public int CurrentPosition { get { throw new NotImplementedException(); } }

        public IDisposable DeferRefresh()
        {
            throw new NotImplementedException();
        }

        public Predicate<object> Filter
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public ObservableCollection<GroupDescription> GroupDescriptions
        {
            get { throw new NotImplementedException(); }
        }

        public ReadOnlyObservableCollection<object> Groups
        {
            get { throw new NotImplementedException(); }
        }

        public bool MoveCurrentToPosition(int position)
        {
            throw new NotImplementedException();
        }

        public void Refresh()
        {
            throw new NotImplementedException();
        }

        public SortDescriptionCollection SortDescriptions
        {
            get { throw new NotImplementedException(); }
        }

        public System.Collections.IEnumerable SourceCollection
        {
            get { throw new NotImplementedException(); }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region INotifyCollectionChanged Membres

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        internal void OnCollectionChanged()
        {
            // On ne notifie pas durant l'ajout d'une nouvelle entite pour ne pas rentrer dans
            // la recursivite de chargement des relations 1:1 suivante :
            // RaisePropertyChanged("CurrentItem") conduit a lire les données des parents (Titulaires)
            // ce qui exerce le mecanisme des relations 1:1 et ouvre un module vers les parents
            // On preserve ainsi le declenchement des parents durant la saisie d'un nouvel enfant 
            if (CollectionChanged != null)
            {
                // Raised with null arguments and this as the sender; listeners have to treat it as
                // a general change signal.
                CollectionChanged(this, (NotifyCollectionChangedEventArgs)null);
            }
        }
        #endregion

        #region IEditableCollectionView Membres

        // see UIModuleManager
        public object AddNew()
        {
            // Puts the module in new-item editing before the entity exists, then lets the base
            // class run its pre-add step.
            UIItemModule.BeginEditNew();
            BeforeAddNew();

            // Kept so a warning during creation can restore the previous current entity.
            TEntity backupCurrentEntity = UIItemModule.CurrentEntity;

            TEntity newSlaveEntity;
            // DynamicEntity is built from the module's type description as the child named
            // "CurrentItem"; any other type is built through its parameterless constructor.
            if (typeof(TEntity) == typeof(DynamicEntity))
                newSlaveEntity = ((IDynamicViewInternal)UIItemModule).TypeDescription.CreateChildEntity("CurrentItem") as TEntity;
            else
                newSlaveEntity = (TEntity)typeof(TEntity).GetConstructor(new Type[0]).Invoke(new object[] { });

            // Set before CurrentEntity is assigned, so that while AddNew runs, TransformToAdding
            // can match the view that wraps this entity.
            _inAddNewObject = newSlaveEntity;

            try
            {
                UIItemModule.CurrentEntity = newSlaveEntity;
                UIItemModule.Manager.OnAppendExecutedEvent(UIItemModule.CurrentItem);

                return UIItemModule.CurrentItem;
            }
            catch (IWWarningException ex)
            {
                // Can't create a new child Item explicit cancel of new and display warning
                UIItemModule.CurrentEntity = backupCurrentEntity;
                // On an IWWarningException the earlier current entity is restored and the edit is
                // cancelled. The warning is shown only when it has a message, and AddNew returns
                // null.
                UIItemModule.CancelEdit();
                if (!string.IsNullOrEmpty(ex.Message))
                    DialogBox.Warning(ex.Message);
            }
            finally
            {
                // Cleared on every path, so TransformToAdding does nothing outside AddNew.
                _inAddNewObject = null;
            }

            return null;
        }

        public void TransformToAdding(EditableAdapterBase view)
        {
            if (_inAddNewObject != null)
            {
                // Matches by Equals on the entity, so only the view wrapping the entity AddNew
                // just created is switched to adding.
                if (view.Entity.Equals(_inAddNewObject))
                {
                    view.BeginEditNew();
                    ((IUpdatableObjectInternal)view).TransformToAddingObject();

                    // Adding makes IsCurrentAfterLast true while the new item is being entered.
                    LastMoveAction = MoveAction.Adding;
                }
            }
        }

        /// <summary>
        /// Only one edit at a time: adding is refused while the module edits, and CancelEdit is
        /// offered only then.
        /// </summary>
        public bool CanAddNew { get { return !UIItemModule.IsEditing; } }

        public bool CanCancelEdit { get { return UIItemModule.IsEditing; } }

        public bool CanRemove
        {
            get
            {
                // Remove is not allowed for an object currently in Edit mode. (+ manager.CanDeleteCurrentSurveryInEditState)
                return UIItemModule.CurrentItem != null && UIItemModule.CurrentItem.IsEditing == false;
            }
        }

        public void CancelEdit()
        {
            UIItemModule.CancelEdit();
        }

        public void CancelNew()
        {
            // The outer call marks the current view deleted, cancels both edits and tells the
            // Manager. A call re-entered from inside those steps takes the else branch.
            if (_isCancelingNew == false)
            {
                _isCancelingNew = true;
                try
                {
                    TEntityView entityView = UIItemModule.CurrentItem;
                    entityView.IsDeletedInternal = true;
                    entityView.CancelEdit();
                    UIItemModule.CancelEdit();
                    UIItemModule.Manager.OnDeleteNewCurrentItem(entityView);
                }
                finally
                {
                    _isCancelingNew = false;
                }
            }
            else
            {
                if (UIItemModule.CurrentItem != null)
                {
                    TEntityView entityView = UIItemModule.CurrentItem;
                    IViewBaseInternal vi = (IViewBaseInternal)entityView;
                    if (vi != null) vi.ClearBusinessResult(false);
                    IUpdatableObjectInternal updatableObject = (IUpdatableObjectInternal)entityView;

                    // Clears the module's current entity before the view is switched to deleted.
                    UIItemModule.CurrentEntity = default(TEntity);

                    // Set only when this CancelNew runs from within Remove.
                    if (_isRemoving)
                    {
                        vi = (IViewBaseInternal)entityView;
                        if (vi != null) vi.AfterDelete();
                    }

                    // After the switch the view must have no Owner; otherwise an
                    // IWWarningException is thrown.
                    updatableObject.TransformToDeletedObject();
                    if (((OwnedBindableObjectBase<OwnedEditableObjectBase>)entityView).Owner != null)
                        throw new IWWarningException("The Owner of CurrentItem must be null");
                }
            }
        }

        public void CommitEdit()
        {

            // A failed save surfaces as an IWWarningException with an empty message; AddNew's
            // handler shows no dialog for an empty message.
            if (UIItemModule.Manager.SaveExecutedDefault(this) == false)
                throw new IWWarningException(string.Empty);
        }

        public void CommitNew()
        {
            if (UIItemModule.Manager.SaveExecutedDefault(this) == false)
                throw new IWWarningException(string.Empty);
        }

        /// <summary>
        /// The current view while it is being added or has been added, otherwise null;
        /// CurrentEditItem does the same for editing and modified.
        /// </summary>
        public object CurrentAddItem
        {
            get
            {
                if (IsAddingNew || IsAddedNew)
                    return UIItemModule.CurrentItem;

                return null;
            }
        }

        public object CurrentEditItem
        {
            get
            {
                if (IsEditingItem || IsEditedItem)
                    return UIItemModule.CurrentItem;

                return null;
            }
        }

        public void EditItem(object item)
        {
            throw new NotImplementedException();
        }

        public bool IsAddingNew
        {
            get
            {
                return UIItemModule.CurrentItem != null && UIItemModule.CurrentItem.IsAdding;
            }
        }

        public bool IsAddedNew
        {
            get
            {
                return UIItemModule.CurrentItem != null && UIItemModule.CurrentItem.IsAdded;
            }
        }

        public NewItemPlaceholderPosition NewItemPlaceholderPosition
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// BeforeDelete can veto. The item is then marked deleted and its pending add or edit is
        /// cancelled, and a new item ends there. For an existing item, current moves to a
        /// neighbour, and the item is made current again only while the Manager deletes it. On
        /// success the neighbour is restored as current.
        /// </summary>
        public void Remove(object item)
        {
            _isRemoving = true;
            try
            {
                IViewBaseInternal ibaseContext = item as IViewBaseInternal;
                if (ibaseContext != null)
                {
                    // A false from BeforeDelete aborts before anything is marked or cancelled; the
                    // finally block still clears _isRemoving.
                    if (ibaseContext.BeforeDelete() == false)
                        return;
                }

                UIItemModule.BeginEdit();
                UpdatableObjectBase updatableItem = item as UpdatableObjectBase;
                if (updatableItem != null)
                    updatableItem.IsDeletedInternal = true;
                BeforeRemove();

                // Captured before cancelling, because CancelNew clears the current item and the
                // adding flags with it.
                bool isRemovingNew = IsAddingNew || IsAddedNew;
                TEntity currentEntityForCurrentAtOnDeletion = default(TEntity);

                if (isRemovingNew)
                    CancelNew();
                else
                    CancelEdit();

                if (IsEditingItem || IsAddingNew)
                    throw new InvalidOperationException("The Remove is not allowed during Add or Edit");

                if (item == null)
                    throw new ArgumentNullException("item", "The object to delete can not be null");


                // A new item that is cancelled is never passed to OnDeleteCurrentItem.
                if (isRemovingNew) return;

                // Suppresses CurrentItem notifications while current is moved to the neighbour and
                // back to the item; the finally block turns them on again.
                UIItemModule.CanRaisePropertyForCurrentItem = false;
                try
                {
                    // Tries Next unless already after the last item, then Previous; if both fail,
                    // no neighbour exists and current is cleared.
                    if (((ICollectionView)this).IsCurrentAfterLast
                        || UIItemModule.Manager.MoveCurrentToNext() == false)
                    {
                        if (UIItemModule.Manager.MoveCurrentToPrevious() == false)
                        {
                            LastMoveAction = MoveAction.Nothing;
                            UIItemModule.CurrentEntity = default(TEntity);
                        }
                    }

                    // Remembers the neighbour, then makes the deleted item current so
                    // OnDeleteCurrentItem acts on it as the current item.
                    currentEntityForCurrentAtOnDeletion = UIItemModule.CurrentEntity;
                    UIItemModule.CurrentEntity = ((TEntityView)item).Entity;
                }
                finally
                {
                    UIItemModule.CanRaisePropertyForCurrentItem = true;
                }

                // For user override
                if (UIItemModule.Manager.OnDeleteCurrentItem(item) == true)
                {
                    if (ibaseContext != null)
                        ibaseContext.AfterDelete();

                    // Only on a successful delete is the neighbour made current again; on failure
                    // the deleted item's entity stays current.
                    UIItemModule.CurrentEntity = currentEntityForCurrentAtOnDeletion;
                    object wt = UIItemModule.CurrentItem;
                    // Closes the edit that Remove opened with BeginEdit and clears the module's
                    // states.
                    if (UIItemModule.IsEditing == true)
                    {
                        UIItemModule.EndEdit();
                        ((IUIModuleInternal)UIItemModule).ClearStates();
                    }
                }
            }
            finally
            {
                _isRemoving = false;
            }
        }

        public void RemoveAt(int index)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
