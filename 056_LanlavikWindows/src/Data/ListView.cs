/*
 * Turns an entity list into a WPF list with a current item, a selection, filtering, grouping and
 * totals, all built on a lazily created collection view that is kept in step with the list. Adds,
 * inserts, removes, clears and edit cancels on the list become CollectionChanged events and
 * AddNew, EditItem, Commit or Cancel calls on the view. The list property descriptor is found
 * through Owner and OwnerPropertyName. It receives preview and after events for add, insert,
 * delete, filter, current-item change and selection, and can veto several of them. Moving the
 * current row goes through a CurrentChanging handler that validates, ends or cancels the edit of
 * the row being left, and can refuse the move. Property changes of items are passed up to the
 * owner as paths marked for the current item or for any item; while an item is being added they
 * are held back and sent when its edit ends.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.MetaData;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Totalization;
using Lanlavik.Data.Totalization.Internal;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Data;
using System.Windows.Threading;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Liste de vues, généricité pour rendre strictement fortement typé avec Entity
    /// </summary>
    /// <typeparam name="TEntityView">La base de vues métier éditable</typeparam>
    public abstract class ListView<TEntityView> : ListViewBase<TEntityView>, IListViewInternal, IListView, IUIModuleSource, ICollectionViewFactory, INotifyCollectionChanged, INotifyGroupedCollectionChanged, IDataTotalNotificationsListener, ITypeMetaDataProvider, ISelectableListInternal, ISelectableList, IFilteredColumnSource, IVisibleItemPathSource
        where TEntityView : class
    {
        /// <summary>
        /// Vue logique sous-jacente
        /// </summary>
        private ICollectionView _view = null;
        /// <summary>
        /// Snapshot of the view used for fast IndexOf and Contains. InnerFastCollectionView builds
        /// it on demand, and InvalidateInnerFastCollectionView drops it whenever the view reports a
        /// change other than the new-item placeholder coming or going.
        /// </summary>
        private FastCollection _innerFastCollectionView;
        /// <summary>
        /// Cache for MetaData. It stays null until a current item exists, then holds that item's
        /// metadata for the rest of the list's life.
        /// </summary>
        private EditableAdapterMetaData _metaData;
        /// <summary>
        /// Backing value for BlockSelectionClearInRefresh. CreateView sets it around the first
        /// Refresh so that selection made before the view existed is not cleared.
        /// </summary>
        private bool _blockSelectionClearInRefresh = false;
        /// <summary>
        /// Set when SortDescriptions change while the view's refresh is deferred. The next Reset
        /// from the view clears it and replays the change to the descriptor as a Reset.
        /// </summary>
        private bool _needNotifySortDescriptionsChanged;
        /// <summary>
        /// Same deferred replay as the sort flag, for GroupDescriptions.
        /// </summary>
        private bool _needNotifyGroupDescriptionsChanged;
        /// <summary>
        /// When false, AfterAdd does not move the current item onto the new item.
        /// AddEntityWithoutMove and the AddRange paths clear it during their adds and set it back
        /// in a finally.
        /// </summary>
        private bool _canMoveOnNewItem = true;
        /// <summary>
        /// Count of entities added so far in an AddRange whose per-item edit handling is deferred;
        /// zero otherwise. While it is above zero, AfterAddInternal skips the automatic BeginEdit
        /// and AfterAdd commits the view's pending AddNew or EditItem directly.
        /// _view_CurrentChanging cancels the edit of the row being left only when the count is 0 or
        /// 1.
        /// </summary>
        private int _addRangeEntityWithValidateInTheEnd = 0;
        private bool _isCreated;
        /// <summary>
        /// Lazy cache filled by the ListPropertyDescriptor getter. While no descriptor is found it
        /// stays null and every access repeats the lookup.
        /// </summary>
        private IListPropertyDescriptorInternal<TEntityView> _listPropertyDescriptor;
        /// <summary>
        /// Contient l'objet en cours d'annulation, correspond à la derniere annulation.
        /// </summary>
        private object _isCancelingEditObject;
        /// <summary>
        /// When true, BeforeRemove skips the item's BeforeDelete path and goes through the
        /// DeletingItemsInternal event, and the data totals are not updated on removal.
        /// </summary>
        private bool _isRemovalDefferedInternal;
        /// <summary>
        /// True during Clear and RemoveSelectedItems. It stops per-item preview and delete events,
        /// stops ghost views from losing their owner in SynchronizeWithEntityList, and postpones
        /// turning removed added items into deleted objects until the whole batch is done.
        /// </summary>
        private bool _isRemovingMultipleItems;
        /// <summary>
        /// Entities being removed in a deferred removal. AfterRemove takes each one out as it goes,
        /// and IsNotifyCurrentChangedAutorized subtracts their count from the view count.
        /// </summary>
        private IList _removingEntities;
        /// <summary>
        /// Marks a cancel that started while another cancel already set _isCancelingEditObject, so
        /// the nested CancelEditIsExecutedOn leaves the outer value in place when it finishes.
        /// </summary>
        private bool _isCanceling = false;
        /// <summary>
        /// True inside SetItemIsSelected. If that call forces the view to be created,
        /// AfterCreateView posts the filter update to the dispatcher instead of applying it in the
        /// middle of the selection change.
        /// </summary>
        private bool _setttingItemIsSelected;
        /// <summary>
        /// Pending dispatcher operation that reorders the selection after a sort change; null when
        /// none is queued, so a burst of sort changes schedules one reorder.
        /// </summary>
        private DispatcherOperation _refreshOrderSelectedItemsDispatcherOperation;
        /// <summary>
        /// Set mirror of _selectedItems for constant-time lookup. SelectedItems_CollectionChanged
        /// keeps it in step, and a Reset discards it so it is rebuilt empty.
        /// </summary>
        private HashSet<Object> _selectedItemsFastInternal;
        /// <summary>
        /// Selection in view order, exposed read-only through SelectedItems. Created on first use
        /// together with its change handler.
        /// </summary>
        private ObservableCollection<TEntityView> _selectedItems;
        /// <summary>
        /// Helper behind the SelectionChanged event. Each selection change is first registered with
        /// it through CheckCollectionChanged.
        /// </summary>
        private CollectionChangedHelper _selectedItemsInternalChangedHelper;
        /// <summary>
        /// Pending SelectionState update. Each selection change aborts it and posts a new one, so a
        /// burst of changes computes the state once.
        /// </summary>
        private DispatcherOperation _updateSelectionStateDispatcherOperation;
        private bool _updatingSelection;
        private bool _canRefreshOnCancelEdit = true;
        private NotifyCollectionChangedEventHandler _filteredCollectionChanged;
        private ReadOnlyObservableCollection<TEntityView> _readOnlySelectedItems;
        /// <summary>
        /// Item for which BeforeAdd skips the preview add and insert events. Any other value passed
        /// to BeforeAdd resets it to null.
        /// </summary>
        private object _deferAddItem;
        /// <summary>
        /// Pending MoveCurrentToLast posted by AfterRemove. Null when none is queued, which
        /// prevents a second one from being posted.
        /// </summary>
        private DispatcherOperation _moveCurrentToLastDispatcherOperation;
        /// <summary>
        /// Added items removed during a bulk removal. They are turned into deleted objects by
        /// TransformAddItemToDeletedObject once the batch ends, then the set is dropped.
        /// </summary>
        private HashSet<IUpdatableObjectInternal> _deletedAddItemsForDeferTransformDeletedState;
        /// <summary>
        /// When true, every removal raises its own Remove event. Bulk removals of several items set
        /// it to false and raise a single Reset at the end, then set it back to true.
        /// </summary>
        private bool _needNotifyRemoveItem = true;
        /// <summary>
        /// Helper behind GroupedCollectionChanged. _view_CollectionChanged hands every view change
        /// to it first.
        /// </summary>
        private CollectionChangedHelper _groupedCollectionChangedHelper;
        /// <summary>
        /// DeferRefresh tokens taken from the view. DisableRefreshInternal pushes one and
        /// EnableRefreshInternal pops and disposes one, so the two calls must stay balanced.
        /// </summary>
        private Stack<IDisposable> _deferRefreshs;
        /// <summary>
        /// Set once CanDeferredIndexing has been assigned explicitly, so the ListPropertyDescriptor
        /// getter no longer copies the descriptor's default.
        /// </summary>
        private bool _isCanDeferredIndexingPropertyFilled;
        /// <summary>
        /// True after a CurrentChanging that was not cancelled. _view_CurrentChanged clears it, and
        /// IsNotifyCurrentChangedAutorized reads it in between.
        /// </summary>
        private bool _currentChangingPassed;
        /// <summary>
        /// Raw current item of the view after the last CurrentChanged, which may be the new-item
        /// placeholder.
        /// </summary>
        private object _lastCurrentItemInternal;
        /// <summary>
        /// Last current entity for which a CurrentItem change was raised; null stands for no
        /// entity. OnCurrentItemChange hands it out as the previous item.
        /// </summary>
        private object _lastRealCurrentItemInternal;
        private EventHandler<PreviewCurrentItemChangeEventArgs<TEntityView>> _previewCurrentItemChange;
        private EventHandler<CurrentItemChangeEventArgs<TEntityView>> _currentItemChange;
        private EventHandler<EventArgs> _refreshBegins;
        private const char _propertySeparator = '.';
        /// <summary>
        /// False while BeforeAdd resets the position and selection and while Refresh restores the
        /// selection on the old current item, so CurrentChanged raises nothing during those steps.
        /// </summary>
        private bool _isNotifyCurrentChangedAutorized = true;
        /// <summary>
        /// Set for the duration of Refresh. It blocks a nested Refresh, and while it is set item
        /// notifications are passed to the owner as current-item changes.
        /// </summary>
        internal bool InRefresh = false;
        /// <summary>
        /// While above zero, CanRaiseProperty returns true whatever the base says. It is a counter
        /// so nested increments and decrements stay balanced.
        /// </summary>
        private int _canRaiseProperty = 0;
        /// <summary>
        /// Notifications (sender, child, path) held back while an item is being added. They are
        /// raised or dropped when that item's edit ends or is cancelled.
        /// </summary>
        private List<Tuple<object, object, string>> _deferredRaisePropertiesDuringAdding;
        /// <summary>
        /// Guards _view_CurrentChanging against re-entry through the validation and EndEdit calls
        /// it makes.
        /// </summary>
        private bool _inCurrentChanging = false;
        private bool _canNavigateOnError = false;

        public ListView()
        {
        }

        /// <summary>
        /// Factory hook for the view. InnerListCollectionView casts the result to
        /// ExtendedListCollectionView, so an override must return that type or a subtype, or that
        /// cast throws.
        /// </summary>
        protected internal virtual ICollectionView CreateViewInternal()
        {
            return new ExtendedListCollectionView(this);
        }

        /// <summary>
        /// La sélection sera refusé dans la méthode ClearSelectedItemsForRefresh à l'appel de la méthode Refresh interne
        /// à la création. Car la sélection doit être préservée
        /// </summary>
        private bool BlockSelectionClearInRefresh
        {
            get
            {
                // The shared ListViewSelectionHelper switch can block the clear for every list at
                // once, whatever this list's own flag holds.
                return _blockSelectionClearInRefresh || ListViewSelectionHelper.ForceBlockSelectionClearInAllRefresh;
            }
            set
            {
                _blockSelectionClearInRefresh = value;
            }
        }

        internal bool HasInnerCollectionView
        {
            get
            {
                // Reports whether the view exists without creating it. Code that must not trigger
                // the first Refresh tests this or _view instead of InnerCollectionView.
                return _view != null;
            }
        }

        internal ICollectionView InnerCollectionView
        {
            get
            {
                // First access creates the view, which also runs the first Refresh and may move to
                // the first item.
                if (!HasInnerCollectionView)
                {
                    CreateView();
                }

                return _view;
            }
        }

        ExtendedListCollectionView IListViewInternal.InnerListCollectionView
        {
            get { return InnerListCollectionView; }
        }

        internal ExtendedListCollectionView InnerListCollectionView
        {
            get
            {
                // Hard cast: throws InvalidCastException if CreateViewInternal returned another
                // ICollectionView type.
                return (ExtendedListCollectionView)InnerCollectionView;
            }
        }

        private FastCollection InnerFastCollectionView
        {
            get
            {
                if (_innerFastCollectionView == null)
                {
                    // Rebuilt from the view's current content whenever the cache was dropped by
                    // InvalidateInnerFastCollectionView.
                    _innerFastCollectionView = new FastCollection(InnerCollectionView, false);
                }

                return _innerFastCollectionView;
            }
        }

        private void InvalidateInnerFastCollectionView(NotifyCollectionChangedEventArgs e)
        {
            // The new-item placeholder appearing is not treated as a content change, so the
            // snapshot is kept. NewItems is only read for Add, where it holds at least one item.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems[0] == CollectionView.NewItemPlaceholder)
            {
                return;
            }

            // Same for the placeholder leaving the view.
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems[0] == CollectionView.NewItemPlaceholder)
            {
                return;
            }

            _innerFastCollectionView = null;
        }

        /// <summary>
        /// Enumerates the view as TEntityView. Entries of another type, such as the new-item
        /// placeholder, come out as null rather than being skipped.
        /// </summary>
        internal IEnumerable<TEntityView> GetLogicView()
        {
            if (_view == null)
            {
                CreateView();
            }

            return new EnumerableWrapper<TEntityView>(_view);
        }

        /// <summary>
        /// Enumération des items de la vue, en ignorant les éléments qui ne sont pas des vues
        /// </summary>
        internal IEnumerable<TEntityView> GetFilteredView()
        {
            // Creates the view on demand, like GetLogicView; the wrapper then leaves out every
            // entry that is not a TEntityView.
            if (_view == null)
            {
                CreateView();
            }

            return new FilteredEnumerableWrapper<TEntityView>(_view);
        }

        #region Creation View

        /// <summary>
        /// Vrai pendant la création de la vue logique
        /// </summary>
        private bool CreatingView { get; set; }

        /// <summary>
        /// WPF asks a source implementing ICollectionViewFactory for its view, so bound controls
        /// get this same view, with its handlers, filter and first Refresh.
        /// </summary>
        ICollectionView ICollectionViewFactory.CreateView()
        {
            return CreateView();
        }

        protected ICollectionView CreateView()
        {
            // Only the first call builds anything; later calls return the cached view.
            if (_view == null)
            {
                // While CreatingView is true, CheckStateModifiyngCollectionView and the dependency
                // forwarding do nothing, so building the view and setting its filter raise no
                // notifications to the owner.
                CreatingView = true;
                try
                {
                    _view = CreateNewView();
                    AfterCreateView();
                }
                finally
                {
                    CreatingView = false;
                }

                // The first Refresh would otherwise clear a selection made before the view
                // existed; SetItemIsSelected forces the view into being exactly in that case.
                BlockSelectionClearInRefresh = true;
                try
                {
                    Refresh();

                    // Moves to the first row only when nothing is current and the descriptor, if
                    // any, allows moving there at creation.
                    if (CurrentItem == null && (ListPropertyDescriptor == null || ListPropertyDescriptor.CanMoveToFirstWhenCreated))
                    {
                        MoveCurrentToFirst();
                    }
                }
                finally
                {
                    BlockSelectionClearInRefresh = false;
                }
            }

            return _view;
        }

        public ICollectionView CreateNewView()
        {
            // Wires the view's current-item, collection, sort and group events to this list before
            // returning it. CreateView stores the result as the one view used by the list.
            ICollectionView view = CreateViewInternal();
            view.CurrentChanging += new CurrentChangingEventHandler(_view_CurrentChanging);
            view.CurrentChanged += new EventHandler(_view_CurrentChanged);
            view.CollectionChanged += new NotifyCollectionChangedEventHandler(_view_CollectionChanged);
            ((INotifyCollectionChanged)view.SortDescriptions).CollectionChanged += new NotifyCollectionChangedEventHandler(SortDescriptions_CollectionChanged);
            view.GroupDescriptions.CollectionChanged += new NotifyCollectionChangedEventHandler(GroupDescriptions_CollectionChanged);
            return view;
        }

        #endregion Creation View



        #region Add

        /// <summary>
        /// Adds one entity with _canMoveOnNewItem off, so AfterAdd leaves the position alone. The
        /// finally then moves back to the previous current item, or to the first row if there was
        /// none, even when the add throws.
        /// </summary>
        public int AddEntityWithoutMove(object entity)
        {
            TEntityView oldCurrentEntity = this.CurrentItem;
            _canMoveOnNewItem = false;
            try
            {
                // Ajout de l'entité
                return base.AddEntity(entity);
            }
            finally
            {
                // Rétablissement de l'ancienne position sur l'item courant
                if (oldCurrentEntity != null)
                {
                    this.MoveCurrentTo(oldCurrentEntity);
                }
                else
                {
                    this.MoveCurrentToFirstProtected();
                }
                _canMoveOnNewItem = true;
            }

        }

        #region AddRange

        /// <summary>
        ///  Ajoute une liste de vue à partir d'une liste d'entités et effectue les déclenchements de validations pour chaque ajout. Déplace l'item courant à l'entité voulu.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public IList<int> AddRangeEntityWithoutMove(IEnumerable entities)
        {
            return AddRangeEntityWithoutMove(entities, ListViewAddRangeTriggerValidation.AfterEachAddition);
        }

        /// <summary>
        /// Ajoute une liste de vue à partir d'une liste d'entités . Déplace l'item courant à l'entité voulu.
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="triggerValidation"></param>
        /// <returns></returns>
        public IList<int> AddRangeEntityWithoutMove(IEnumerable entities, ListViewAddRangeTriggerValidation triggerValidation)
        {
            return AddRangeEntityPrivate(entities, false, triggerValidation);
        }

        /// <summary>
        /// Ajoute une liste de vue à partir d'une liste d'entités et effectue les déclenchements de validations pour chaque ajout.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public IList<int> AddRangeEntity(IEnumerable entities)
        {
            return AddRangeEntity(entities, ListViewAddRangeTriggerValidation.AfterEachAddition);
        }

        /// <summary>
        /// Ajoute une liste de vue à partir d'une liste d'entités.
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="triggerValidation"></param>
        /// <returns></returns>
        public IList<int> AddRangeEntity(IEnumerable entities, ListViewAddRangeTriggerValidation triggerValidation)
        {
            return AddRangeEntityPrivate(entities, true, triggerValidation);
        }

        /// <summary>
        /// Shared body of the AddRange overloads. It returns, in input order, the index
        /// base.AddEntity gave each entity; -1 marks an entity that was not added and is skipped by
        /// every later step. For example, three entities where the second is refused give [5, -1,
        /// 6]. Afterwards it either moves onto the last added row that can become current, or
        /// restores the previous position.
        /// </summary>
        private IList<int> AddRangeEntityPrivate(IEnumerable entities, bool canMoveAfterAdd, ListViewAddRangeTriggerValidation triggerValidation)
        {
            // Both flags hold the same value: true only for NoValidation. In that mode each add
            // raises _addRangeEntityWithValidateInTheEnd, and the loop after the adds runs
            // BeginEdit then ForceEndEditOnAdding on every added item with events disabled.
            bool needDoValidation = triggerValidation == ListViewAddRangeTriggerValidation.NoValidation;
            var notTriggerValidation = needDoValidation;
            IList<int> indexintentions = new List<int>();

            var oldCurrentEntity = this.CurrentItem;
            _canMoveOnNewItem = false;
            try
            {
                foreach (var entity in entities)
                {
                    if (notTriggerValidation)
                    {
                        // The counter grows by one per entity; three entities leave it at 3.
                        // AfterAddInternal and AfterAdd test it above zero, _view_CurrentChanging
                        // tests it at most 1.
                        _addRangeEntityWithValidateInTheEnd++;
                    }

                    indexintentions.Add(
                        base.AddEntity(entity, ListViewAddState.AddRange)
                        );
                }
            }
            finally
            {
                // Restored in the finally so a throwing add cannot leave later adds unable to move
                // the current item.
                this._canMoveOnNewItem = true;
                if (notTriggerValidation)
                {
                    // Reset to zero rather than decremented, since it counted every entity of this
                    // range.
                    _addRangeEntityWithValidateInTheEnd = 0;
                }
            }

            // Validation en fin d'ajout
            if (notTriggerValidation)
            {
                if (needDoValidation)
                {
                    // Events are disabled for the whole edit pass and re-enabled in the finally,
                    // even when one item's edit throws.
                    DisableCanInvokeEvents();
                }

                try
                {
                    for (int i = 0; i < indexintentions.Count; i++)
                    {
                        int index = indexintentions[i];
                        if (index != -1)
                        {
                            // this[index] is the view for the list index returned by AddEntity; an
                            // item that is not an IEditableObjectInternal is left without an edit
                            // pass.
                            IEditableObjectInternal item = this[index] as IEditableObjectInternal;
                            if (item != null)
                            {
                                IPreviewEditForAddingObject previewObject = item as IPreviewEditForAddingObject;
                                if (previewObject != null)
                                {
                                    // Pour éviter que le BeginEdit envoi par l'event DependObject_Loaded soit déclenché dans le ForceEndEditOnAdding
                                    previewObject.DisableRoutedEventPreviewEdit();
                                    try
                                    {
                                        // Début Edit automatique
                                        item.BeginEdit();
                                    }
                                    finally
                                    {
                                        previewObject.EnableRoutedEventPreviewEdit();
                                    }
                                }
                                else
                                {
                                    // Début Edit automatique
                                    item.BeginEdit();
                                }

                                // Ends the automatic edit opened just above.
                                item.ForceEndEditOnAdding();
                            }
                        }
                    }
                }
                finally
                {
                    if (needDoValidation)
                    {
                        EnableCanInvokeEvents();
                    }
                }
            }

            // Walks the added indexes from the last one backwards and stops at the first item
            // MoveCurrentTo accepts; MoveCurrentTo returns false for an item the view does not
            // show, such as one hidden by the filter. With [5, -1, 6] and row 6 filtered out, the
            // current item ends on row 5.
            if (canMoveAfterAdd)
            {
                // Déplacement sur le dernier élément ajouté sélectionnable
                for (var indexationtionIndex = indexintentions.Count - 1; indexationtionIndex >= 0; indexationtionIndex--)
                {
                    int indexedIndex = indexintentions[indexationtionIndex];
                    if (indexedIndex != -1)
                    {
                        TEntityView entityView = this[indexedIndex];
                        if (entityView != null)
                        {
                            if (this.MoveCurrentTo(entityView))
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the move, the previous current item comes back, or the first row when
                // there was none.
                if (oldCurrentEntity != null)
                {
                    this.MoveCurrentTo(oldCurrentEntity);
                }
                else
                {
                    this.MoveCurrentToFirstProtected();
                }
            }

            return indexintentions;
        }

        #endregion AddRange

        #region LoadEntities

        /// <summary>
        /// Adds entities directly to base.Entity, then raises one Add event per entity with the
        /// adapter found at the new index. The add and insert preview events, the automatic edit
        /// and the current-item move are all bypassed.
        /// </summary>
        public void LoadEntities(IList entities)
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }

            // First pass: a duplicate within the input, such as [a, b, a], throws
            // NotSupportedException before anything is added.
            HashSet<object> hashSet = new HashSet<object>();
            foreach (object current in entities)
            {
                if (hashSet.Contains(current))
                {
                    throw new NotSupportedException("The entity already exists in the list");
                }
                hashSet.Add(current);
            }

            // An empty input leaves the list untouched and raises nothing.
            if (hashSet.Any<object>())
            {
                // Set of the entities already in the list, taken once before adding; an input
                // entity found in it throws NotSupportedException.
                HashSet<object> hashSet2 = new HashSet<object>(from o in ((IEnumerable)base.Entity).OfType<object>()
                                                               select o);
                foreach (object current2 in entities)
                {
                    if (hashSet2.Contains(current2))
                    {
                        throw new NotSupportedException("The entity already exists in the list");
                    }
                    int index = base.Entity.Add(current2);
                    // base[index] returns the adapter view for the entity just added, which is the
                    // item the Add event carries.
                    object obj = base[index];
                    this.OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, obj, index));
                }
            }
        }

        #endregion LoadEntities

        #endregion Add



        /// <summary>
        /// Applies the filter to the new view. Setting a CollectionView's Filter refreshes the
        /// view, so during a selection change the update is posted to the dispatcher and runs after
        /// SetItemIsSelected finishes.
        /// </summary>
        internal virtual void AfterCreateView()
        {
            if (_setttingItemIsSelected)
            {
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(UpdateFilterOnCollectionView), DispatcherPriority.Normal);
            }
            else
            {
                UpdateFilterOnCollectionView();
            }
        }

        /// <summary>
        /// Every change of the view passes here: grouped listeners first, then the count, selection
        /// and filtered-count updates for Add, Remove and Reset, then any sort or group
        /// notification held back during a deferred refresh, and last the FilteredCollectionChanged
        /// listeners.
        /// </summary>
        private void _view_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            GroupedCollectionChangedHelper.OnCollectionChanged(sender, e);

            // Force le check ici si le Metadata n'est pas renseigné
            object check = this.MetaData;
            switch (e.Action)
            {
                // Replace and Move change neither counts nor membership, so the selection and
                // count updates are skipped for them.
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    AfterViewCollectionChanged(e);
                    break;
            }

            // Sort and group notifications held back while the refresh was deferred are sent now,
            // since the Reset ends the deferral; each flag is cleared before its handler runs.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (_needNotifyGroupDescriptionsChanged)
                {
                    _needNotifyGroupDescriptionsChanged = false;
                    GroupDescriptions_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }

                if (_needNotifySortDescriptionsChanged)
                {
                    _needNotifySortDescriptionsChanged = false;
                    SortDescriptions_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }

            LaunchFilteredCollectionChangedEvent(e);
        }

        /// <summary>
        /// Reads the metadata from the current item, which must be an EditableAdapterBase or the
        /// cast throws. Returns null while there is no current item; once found, the value is
        /// cached for good.
        /// </summary>
        internal EditableAdapterMetaData MetaData
        {
            get
            {
                if (_metaData == null && CurrentItem != null)
                {
                    _metaData = ((EditableAdapterBase)((object)CurrentItem)).MetaData;
                }

                return _metaData;
            }
        }

        /// <summary>
        /// Métadata sur le type d'entité + ses relations en entrée/Input
        /// </summary>
        EditableAdapterMetaData ITypeMetaDataProvider.MetaData
        {
            get { return this.MetaData; }
        }

        /// <summary>
        /// With more than one selected item, a reorder of the selection is posted so SelectedItems
        /// follows the new sort; at most one reorder is queued at a time. The descriptor is told of
        /// the sort change now, or through the replay flag once the deferred refresh ends.
        /// </summary>
        private void SortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_refreshOrderSelectedItemsDispatcherOperation == null)
            {
                if (_selectedItems != null && _selectedItems.Count > 1)
                {
                    _refreshOrderSelectedItemsDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        _refreshOrderSelectedItemsDispatcherOperation = null;
                        RefreshOrderSelectedItems();
                    }), DispatcherPriority.Normal);
                }
            }

            if (!CollectionViewHelper.GetIsRefreshDeferred(InnerListCollectionView))
            {
                if (ListPropertyDescriptor != null)
                {
                    ListPropertyDescriptor.OnSortDescriptionsChanged(this, new NotifyCollectionChangedEventArgs<TEntityView>(ListPropertyDescriptor, this, e));
                }
            }
            else
            {
                _needNotifySortDescriptionsChanged = true;
            }
        }

        /// <summary>
        /// Tells the descriptor of a grouping change at once, or, while the view's refresh is
        /// deferred, sets the flag replayed on the next Reset.
        /// </summary>
        private void GroupDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!CollectionViewHelper.GetIsRefreshDeferred(InnerListCollectionView))
            {
                if (ListPropertyDescriptor != null)
                {
                    ListPropertyDescriptor.OnGroupDescriptionsChanged(this, new NotifyCollectionChangedEventArgs<TEntityView>(ListPropertyDescriptor, this, e));
                }
            }
            else
            {
                _needNotifyGroupDescriptionsChanged = true;
            }
        }

        /// <summary>
        /// Finds ghosts: child views, not deleted, whose entity is no longer in the Entity list.
        /// The search only runs when there are more children than entities; with 5 children and 4
        /// entities at least one ghost is looked for.
        /// </summary>
        private void SynchronizeWithEntityList()
        {
            // Recherche les fantomes

            int innerListCount = base.ChildrenCount;
            int entityCount = base.Count;
            if (innerListCount > entityCount)
            {
                HashSet<Object> entitySet = new HashSet<object>();
                if (Entity != (IList)null)
                {
                    foreach (var entity in Entity)
                    {
                        entitySet.Add(entity);
                    }
                }

                // A set, so a child reached twice is handled once.
                HashSet<IOwnedBindableObjectBaseInternal> ghosts = new HashSet<IOwnedBindableObjectBaseInternal>();
                foreach (OwnedBindableObjectBase obj in this.ChildrensHashSet)
                {
                    var entityView = obj as EditableAdapterBase;
                    if (entityView != null && !entityView.IsDeleted)
                    {
                        if (!entitySet.Contains(entityView.Entity))
                        {
                            ghosts.Add(entityView);
                        }
                    }
                }

                // When selection clearing is blocked, ghosts are left as they are: owner and
                // selection unchanged.
                if (!BlockSelectionClearInRefresh)
                {
                    foreach (var ghost in ghosts)
                    {
                        var selectable = ghost as ISelectableObject;
                        var isSelected = selectable != null && selectable.IsSelected;

                        // During a bulk removal the ghost keeps its owner; only its selection is
                        // dropped.
                        if (!_isRemovingMultipleItems)
                        {
                            ghost.ResetOwner();
                        }

                        if (isSelected)
                        {
                            // The selected ghost leaves the selection; the change flows through
                            // SelectedItems_CollectionChanged into the fast set.
                            SelectedItemsInternal.Remove((TEntityView)(object)selectable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Being given an owner is what can complete creation; OnCreated itself checks whether
        /// creation can finish yet.
        /// </summary>
        internal sealed override void AfterSetOwner()
        {
            base.AfterSetOwner();
            if (Owner != (OwnedEditableObjectBase)null)
            {
                OnCreated();
            }
        }

        internal bool IsCreated
        {
            get
            {
                return _isCreated;
            }
            private set
            {
                _isCreated = value;
            }
        }

        bool IListViewInternal.IsCreated
        {
            get
            {
                return this.IsCreated;
            }
        }

        /// <summary>
        /// Completes creation once, as soon as the list has an OwnerPropertyName and a top parent
        /// that is an IUIModule. When the module is missing, IsCreated stays false and a later call
        /// tries again. Raising the listed properties makes bindings read the list again now that
        /// it is live.
        /// </summary>
        protected override void OnCreated()
        {
            base.OnCreated();
            if (!this.IsCreated)
            {
                if (!string.IsNullOrEmpty(this.OwnerPropertyName))
                {
                    if (this.Module != null)
                    {
                        if (this.ListPropertyDescriptor != null)
                        {
                            // Any stale AddNew or EditItem left in the view is closed before the
                            // descriptor's OnCreated handler sees the list.
                            this.CheckStateModifiyngCollectionView();
                            this.ListPropertyDescriptor.OnCreated(this, new ListPropertyEventArgs<TEntityView>(this.ListPropertyDescriptor, this));
                        }
                        this.IsCreated = true;
                        this.RaisePropertyChanged("IsEmpty");
                        this.RaisePropertyChanged("FilteredCount");
                        this.RaisePropertyChanged("SelectionState");
                        this.RaisePropertyChanged("CurrentItem");
                        this.RaisePropertyChanged(ListViewBase<TEntityView>.ItemProperty);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing a cancelled edit puts the list back to not created and runs creation again,
        /// then rebuilds the totals when totals are configured.
        /// </summary>
        protected override void ClearCancelEditInternal()
        {
            base.ClearCancelEditInternal();

            this.IsCreated = false;
            this.OnCreated();

            if (this.HasDataTotal)
            {
                this.InitTotals();
            }
        }

        /// <summary>
        /// Looks up the owner's static descriptor for OwnerPropertyName. Not found gives null, and
        /// the lookup runs again on the next access. Found but not an
        /// IListPropertyDescriptorInternal of this view type throws a ListViewException whose inner
        /// exception carries a diagnostic report.
        /// </summary>
        internal IListPropertyDescriptorInternal<TEntityView> ListPropertyDescriptor
        {
            get
            {
                if (_listPropertyDescriptor == null)
                {

                    InputPropertyDescriptor propertyDescriptor;
                    InputPropertyDescriptor.TryGetPropertyDescriptor(this.Owner, this.OwnerPropertyName, out propertyDescriptor);
                    if (propertyDescriptor != null)
                    {
                        _listPropertyDescriptor = propertyDescriptor as IListPropertyDescriptorInternal<TEntityView>;
                        if (_listPropertyDescriptor == null)
                        {
                            // Chemin d'accès complet
                            var path = OwnerPropertyName;
                            var owner = Owner;
                            while (owner != null)
                            {
                                path = owner.OwnerPropertyName + '.' + path;
                                if (owner.Owner == null)
                                {
                                    path = owner.GetType().Name + path;
                                }
                                owner = owner.Owner;
                            }

                            var exceptionMessage = "The static descriptor could not be retrieved for ListView<" + typeof(TEntityView).FullName + ">" +
                                Environment.NewLine + "Access property name : " + path;

                            var diagnostic = GetDiagnosticForListPropertDescriptorIsNull(propertyDescriptor, exceptionMessage);
                            throw new ListViewException(exceptionMessage, new ListViewException(diagnostic));
                        }

                        // Takes the descriptor's CanDeferredIndexing only once the list is created
                        // and the value was not set explicitly.
                        if (IsCreated && !_isCanDeferredIndexingPropertyFilled)
                        {
                            CanDeferredIndexing = _listPropertyDescriptor.CanDeferredIndexing;
                        }
                    }
                }

                return _listPropertyDescriptor;
            }
        }

        /// <summary>
        /// Builds the text of the inner exception: time, current user and machine names, this
        /// list's state, one block per owner up the chain with path, edit state and list or view
        /// details, the inputs of the descriptor lookup, the owner's input property descriptors and
        /// the stack trace.
        /// </summary>
        private string GetDiagnosticForListPropertDescriptorIsNull(InputPropertyDescriptor propertyDescriptor, string exceptionMessage)
        {
            var typeMetaDataProvider = this.Owner as ITypeMetaDataProvider;
            StringBuilder diagnostic = new StringBuilder();
            diagnostic.AppendLine("ListPropertDescriptorIsNull");
            diagnostic.AppendLine(DateTime.Now.ToString(CultureInfo.CurrentUICulture.DateTimeFormat));
            diagnostic.AppendLine("UserName : " + Environment.UserName);
            diagnostic.AppendLine("MachineName : " + Environment.MachineName);

            diagnostic.AppendLine("Trace for ListView.ListPropertyDescriptor is null");
            diagnostic.AppendLine(exceptionMessage);
            diagnostic.AppendLine();

            diagnostic.AppendLine("Diagnostic : ");
            // this
            diagnostic.AppendLine("This ListView<" + typeof(TEntityView).FullName + "> : ");
            diagnostic.AppendLine("> Type : " + this.GetType());
            diagnostic.AppendLine("> Count : " + this.Count);
            diagnostic.AppendLine(">> IsCreated : " + this.IsCreated);
            diagnostic.AppendLine(">> IsAddingNew : " + this.IsAddingNew);

            // The first item gives the dynamic type details when the list holds dynamic views.
            if (this.Count > 0)
            {
                var item = this[0];
                var dynamicView = item as DynamicView;
                if (dynamicView != null)
                {
                    diagnostic.AppendLine(">> BusinessName : " + dynamicView.BusinessName);
                    diagnostic.AppendLine(">> DynamicMetaData : " + dynamicView.DynamicMetaData);
                    diagnostic.AppendLine(">> TypeDescription : " + dynamicView.TypeDescription);
                }
            }

            diagnostic.AppendLine("------------------------------");

            diagnostic.AppendLine("Owners : ");
            // Owners
            var path = OwnerPropertyName;
            var owner = Owner;
            while (owner != null)
            {
                path = owner.OwnerPropertyName + '.' + path;
                if (owner.Owner == null)
                {
                    path = owner.GetType().Name + path;
                }
                diagnostic.AppendLine("> Type : " + owner.GetType().Name + ", chemin d'accès : " + path);
                diagnostic.AppendLine(">> EditState : " + owner.EditState);

                IListViewInternal listView = owner as IListViewInternal;
                if (listView != null)
                {
                    diagnostic.AppendLine(">> Count : " + listView.Count);
                    diagnostic.AppendLine(">> IsAddingNew : " + listView.IsAddingNew);
                    diagnostic.AppendLine(">> IsCreated : " + listView.IsCreated);
                }

                IViewBaseInternal viewBaseInternal = owner as IViewBaseInternal;
                if (viewBaseInternal != null)
                {
                    diagnostic.AppendLine(">> UpdatesPendingState : " + viewBaseInternal.UpdatesPendingState);
                    diagnostic.AppendLine(">> IsInitialized : " + viewBaseInternal.IsInitialized);
                }

                var dynamicView = owner as DynamicView;
                if (dynamicView != null)
                {
                    diagnostic.AppendLine(">> BusinessName : " + dynamicView.BusinessName);
                    diagnostic.AppendLine(">> DynamicMetaData : " + dynamicView.DynamicMetaData);
                    diagnostic.AppendLine(">> TypeDescription : " + dynamicView.TypeDescription);
                }

                owner = owner.Owner;
            }

            diagnostic.AppendLine("------------------------------");

            diagnostic.AppendLine("Method TryGetPropertyDescriptor(Owner : " + this.Owner + ", OwnerPropertyName : " + this.OwnerPropertyName +
                ", out propertyDescriptor : " + propertyDescriptor + ")");
            // Owner is read unguarded here; the report is only built after a descriptor was found
            // for that owner.
            diagnostic.AppendLine("> Owner Type : " + Owner.GetType().FullName);
            diagnostic.AppendLine("> Owner as ITypeMetaDataProvider : " + ((this.Owner as ITypeMetaDataProvider) != null));
            diagnostic.AppendLine("> typeMetaDataProvider.MetaData : " + ((typeMetaDataProvider != null) ? typeMetaDataProvider.MetaData : (EditableAdapterMetaData)null));
            diagnostic.AppendLine(string.Format("> typeMetaDataProvider.MetaData.InputPropertiesDescriptor : {0}, count : {1}", (typeMetaDataProvider != null) ? typeMetaDataProvider.MetaData.InputPropertiesDescriptor != null : false, (typeMetaDataProvider != null) ? typeMetaDataProvider.MetaData.InputPropertiesDescriptor?.Count : null));
            if ((typeMetaDataProvider != null) ? typeMetaDataProvider.MetaData.InputPropertiesDescriptor != null : false)
            {
                foreach (var item in (typeMetaDataProvider != null) ? typeMetaDataProvider.MetaData.InputPropertiesDescriptor : null)
                {
                    diagnostic.AppendLine($">> Key = {item.Key}, Value = {item.Value}");
                }
            }

            diagnostic.AppendLine();
            diagnostic.AppendLine("StackTrace : ");
            diagnostic.AppendLine(Environment.StackTrace);

            return diagnostic.ToString();
        }

        protected override void BeginEditInternal(EditState state)
        {
            base.BeginEditInternal(state);
        }

        /// <summary>
        /// When a child starts editing, the view is told through EditItem so that committing or
        /// cancelling that edit later re-sorts or regroups it. Skipped while the list or the view
        /// is already adding or editing, and for items the filter hides.
        /// </summary>
        protected override void BeginEdit(OwnedEditableObjectBase triggerObject)
        {
            base.BeginEdit(triggerObject);
            if (this._view != null)
            {
                ListCollectionView listCollectionView = this._view as ListCollectionView;
                if (!base.IsAddingNew && !listCollectionView.IsAddingNew && !listCollectionView.IsEditingItem && listCollectionView.PassesFilter((object)triggerObject))
                {
                    listCollectionView.EditItem((object)triggerObject);
                }
            }
        }

        /// <summary>
        /// Unless the cancel comes from an EndEdit, every item still in added state is removed.
        /// Items are gathered from the last index down and removed in reverse of that order; added
        /// items at indexes 2 and 4 are removed as 2, then 4.
        /// </summary>
        protected override void CancelEditInternal()
        {
            base.CancelEditInternal();
            if (!IsCancelingFromEndEdit)
            {
                try
                {
                    List<IUpdatableObject> items = new List<IUpdatableObject>();
                    for (var index = Count - 1; index >= 0; index--)
                    {
                        var item = this[index];
                        var item2 = item as IUpdatableObject;
                        // Every item in the list must be an IUpdatableObject; the cast result is
                        // used without a check.
                        if (item2.IsAdded)
                        {
                            items.Add(item2);
                        }
                    }

                    if (items.Count > 0)
                    {
                        // One removed item keeps its own Remove event; two or more raise a single
                        // Reset after the loop.
                        _needNotifyRemoveItem = items.Count == 1;
                        for (var index = items.Count - 1; index >= 0; index--)
                        {
                            var item = items[index];
                            // Marks the item as being cancelled, so BeforeRemove and AfterRemove
                            // skip the preview and delete events for it unless it is still being
                            // added.
                            _isCancelingEditObject = item;
                            try
                            {
                                this.Remove(item);
                            }
                            finally
                            {
                                _isCancelingEditObject = null;
                            }
                        }

                        if (!_needNotifyRemoveItem)
                        {
                            OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                        }
                    }
                }
                finally
                {
                    // Always restored, so later removals again raise their own events.
                    _needNotifyRemoveItem = true;
                }
            }
        }

        /// <summary>
        /// Runs before the cancel. When the child is the view's pending AddNew, the totals drop it
        /// from both the item and the selected-item sums, before CancelNew takes it out of the
        /// view.
        /// </summary>
        protected override void CancelEditIsExecutingOn(OwnedEditableObjectBase children)
        {
            if (this._view != null)
            {
                IEditableCollectionView innerListCollectionView = this._view as IEditableCollectionView;
                if (innerListCollectionView.IsAddingNew && innerListCollectionView.CurrentAddItem == (object)children)
                {
                    this.DataTotalsManager.OnListViewItemRemoved((object)children);
                    this.DataTotalsManager.OnListViewSelectedItemRemoved((object)children);
                }
            }
        }

        /// <summary>
        /// Drops the notifications held back for this child, then cancels its pending AddNew, or
        /// its EditItem and removes it if it was still being added.
        /// </summary>
        protected override void CancelEditIsExecutedOn(OwnedEditableObjectBase children)
        {
            RaiseDeferredPropertiesDuringAdding(children, false);

            if (this._view != null)
            {
                // An outer cancel already set the marker; _isCanceling makes the finally below
                // leave that marker in place.
                if (this._isCancelingEditObject != null)
                {
                    this._isCanceling = true;
                }
                else
                {
                    this._isCancelingEditObject = (object)children;
                }
                try
                {
                    IEditableCollectionView innerListCollectionView = this._view as IEditableCollectionView;
                    if (innerListCollectionView.IsAddingNew && innerListCollectionView.CurrentAddItem == (object)children)
                    {
                        innerListCollectionView.CancelNew();
                    }
                    else if (innerListCollectionView.IsEditingItem && innerListCollectionView.CurrentEditItem == (object)children)
                    {
                        innerListCollectionView.CancelEdit();
                        // A child still being added had only an EditItem in the view, so
                        // cancelling it also takes it out of the list.
                        if (((IUpdatableObject)children).IsAdding)
                        {
                            this.Remove((object)children);
                        }
                    }
                }
                finally
                {
                    if (!this._isCanceling)
                    {
                        this._isCancelingEditObject = (object)null;
                    }
                    else
                    {
                        this._isCanceling = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the notifications held back for this child, then commits its pending AddNew or
        /// EditItem in the view, and clears the view's sort cache for it.
        /// </summary>
        protected override void EndEditIsExecutedOn(OwnedEditableObjectBase children)
        {
            RaiseDeferredPropertiesDuringAdding(children, true);

            // La liste logique est vide si pas d'item inséré
            if (this._view != null)
            {
                IEditableCollectionView innerListCollectionView = this._view as IEditableCollectionView;
                if (innerListCollectionView.IsAddingNew && innerListCollectionView.CurrentAddItem == (object)children)
                    innerListCollectionView.CommitNew();
                else if (innerListCollectionView.IsEditingItem && innerListCollectionView.CurrentEditItem == (object)children)
                {
                    innerListCollectionView.CommitEdit();
                    // After an edit commit with grouping on, groups whose content changed are
                    // found and each is announced through ListViewGroupModified, so group totals
                    // can follow.
                    if (this.GroupDescriptions.Count > 0)
                    {
                        List<CollectionViewGroup> modifiedIgroups;
                        ExtendedListCollectionView.CheckItemGroup((object)innerListCollectionView, this.GroupDescriptions, (IList)this.Groups, out modifiedIgroups);
                        foreach (var item in modifiedIgroups)
                        {
                            this.OnListViewGroupModified(item, innerListCollectionView);
                        }
                    }
                }
                this.InnerListCollectionView.InvalidateSortCache((object)children);
            }
        }

        /// <summary>
        /// A list implementing IEntityCollection gets this view as its owner.
        /// </summary>
        protected override void Initialize(IList innerList)
        {
            base.Initialize(innerList);
            IEntityCollection entityCollection = innerList as IEntityCollection;
            if (entityCollection != null)
            {
                entityCollection.Owner = this;
            }
        }

        // Gestion de CanRefreshOnCancelEdit

        internal bool CanRefreshOnCancelEdit
        {
            get
            {
                return _canRefreshOnCancelEdit;
            }
            set
            {
                _canRefreshOnCancelEdit = value;
            }
        }

        /// <summary>
        /// After the inner list is replaced, either a full Refresh relinks views and entities, or,
        /// when refresh on cancel is disabled, only the current item's properties are raised again.
        /// Neither runs when the cancel comes from an EndEdit.
        /// </summary>
        protected override void AfterRemplacementInnerList()
        {
            base.AfterRemplacementInnerList();

            if (!this.IsCancelingFromEndEdit)
            {
                if (CanRefreshOnCancelEdit)
                {
                    // Mise à jour du lien entre entité et vue avec un Refresh
                    Refresh();
                }
                else
                {
                    ForceRaisePropertiesChangedOfCurrentItem();
                }
            }

            if (this._view != null)
            {
                if (CurrentItem == null)
                {
                    // No current entity while the placeholder is current means the new-item row is
                    // selected, so the last real row is taken instead; otherwise the first row.
                    if (this.InnerListCollectionView.CurrentItem == CollectionView.NewItemPlaceholder)
                    {
                        MoveCurrentToLast();
                    }
                    else
                    {
                        this.MoveCurrentToFirstProtected();
                    }
                }
                else
                {
                    // The same current item may now wrap other values, so bindings are told to
                    // read it again.
                    RaisePropertyChanged("CurrentItem");
                }
            }
        }

        /// <summary>
        /// Rafraîchit les propriétés de l'item courant
        /// </summary>
        private void ForceRaisePropertiesChangedOfCurrentItem()
        {
            if (CurrentItem != null)
            {
                // The counter makes CanRaiseProperty true while the item refreshes, and is
                // restored even if Refresh throws.
                _canRaiseProperty++;
                try
                {
                    ((OwnedEditableObjectBase)(object)CurrentItem).Refresh();
                }
                finally
                {
                    _canRaiseProperty--;
                }
            }
        }

        /// <summary>
        /// Crée une nouvelle entité en ajoutant implicitement un item à la liste
        /// </summary>
        /// <returns>Nouvelle vue</returns>
        object IListView.Insert()
        {
            return Insert();
        }

        /// <summary>
        /// Crée une nouvelle entité à partir de la position courrante et ajoute implicitement un item à la liste
        /// </summary>
        /// <returns>Nouvelle vue</returns>
        public TEntityView Insert()
        {
            // CurrentPosition is a view position; BeforeInsert turns it into a list index when
            // filtering hides rows.
            return base.Insert(CurrentPosition);
        }

        /// <summary>
        /// Suppression de l'item courant de la vue
        /// </summary>
        public void RemoveCurrentItem()
        {
            // Nothing is removed when the current entry is the placeholder or nothing is current.
            if (this.InnerCollectionView.CurrentItem is TEntityView)
            {
                this.Remove(this.InnerCollectionView.CurrentItem);
            }
        }

        /// <summary>
        /// Suppression des items sélectionnés de la vue (à défaut de sélection, de l'item courant)
        /// </summary>
        public void RemoveSelectedItems()
        {
            // As in Clear: the delete events are raised once for all the removed rows, and one
            // row gives a Remove event while several give a single Reset.
            IList<TEntityView> itemsToDelete = GetSelectedItems();
            if (itemsToDelete.Count == 0)
            {
                return;
            }

            // Both flags are restored in the finally, even when the preview refuses or a removal
            // throws.
            this._isRemovingMultipleItems = true;
            this._needNotifyRemoveItem = itemsToDelete.Count == 1;

            try
            {
                // A handled preview cancels the whole batch; nothing is removed.
                if (OnPreviewDeleteItems(itemsToDelete))
                {
                    foreach (TEntityView item in itemsToDelete)
                    {
                        this.Remove(item);
                    }

                    // Handlers get the full batch in one delete event; AfterRemove does not raise
                    // per-item delete events while _isRemovingMultipleItems is set.
                    OnDeleteItems(itemsToDelete);

                    if (!_needNotifyRemoveItem)
                    {
                        OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    }
                }
            }
            finally
            {
                // Added items removed in the batch become deleted objects only now, after every
                // event of the batch has been raised.
                TransformAddItemToDeletedObject();
                _isRemovingMultipleItems = false;
                _needNotifyRemoveItem = true;
            }
        }

        internal bool IsRemovalDefferedInternal
        {
            get
            {
                return _isRemovalDefferedInternal;
            }
            set
            {
                _isRemovalDefferedInternal = value;
            }
        }

        internal bool IsRemovingMultipleItems
        {
            get
            {
                return _isRemovingMultipleItems;
            }
        }

        /// <summary>
        /// Returns true when no handler set Handled, meaning the deletion may go on.
        /// </summary>
        private bool OnPreviewDeleteItems(IList<TEntityView> deletingItems)
        {
            var e = new PreviewDeleteItemsEventArgs<TEntityView>(this.ListPropertyDescriptor, this, deletingItems);
            ListPropertyDescriptor.OnPreviewDeleteItems(this, e);
            return !e.Handled;
        }

        private void OnDeleteItems(IList<TEntityView> deletedItems)
        {
            var e = new DeleteItemsEventArgs<TEntityView>(this.ListPropertyDescriptor, this, deletedItems);
            ListPropertyDescriptor.OnDeleteItems(this, e);
        }

        public override void Clear()
        {
            this._isRemovingMultipleItems = true;
            // A list of exactly one item keeps a per-item Remove event; any other count gets one
            // Reset after the clear.
            this._needNotifyRemoveItem = this.Count == 1;

            try
            {
                // Liste à conserver car évenement à déclencher et le this sera vidé lors du Clear
                IList<TEntityView> itemToDelete = this.ToList();

                // The preview gets the live list; the handlers see every item before any is
                // removed.
                if (OnPreviewDeleteItems(this))
                {
                    base.Clear();

                    // Notif delete
                    OnDeleteItems(itemToDelete);

                    if (!_needNotifyRemoveItem)
                    {
                        OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    }
                }
            }
            finally
            {
                // Pour tout remettre en l'état de suppression
                TransformAddItemToDeletedObject();
                _isRemovingMultipleItems = false;
                _needNotifyRemoveItem = true;
            }
        }

        #region SELECTIONS

        /// <summary>
        /// Returns a copy of the selection, or the current item alone when nothing is selected; an
        /// empty list when neither exists.
        /// </summary>
        internal List<TEntityView> GetSelectedItems()
        {
            var selectedItems = new List<TEntityView>(this.SelectedItemsInternal);
            if (this.SelectedItemsInternal.Count == 0 && this.CurrentItem != null)
            {
                selectedItems.Add(CurrentItem);
            }
            return selectedItems;
        }

        internal IList RemovingEntities
        {
            get
            {
                return _removingEntities;
            }
            set
            {
                _removingEntities = value;
            }
        }

        /// <summary>
        /// Asked in BeforeRemove during a deferred removal of a saved item; a handler leaving
        /// Success false vetoes the removal.
        /// </summary>
        internal event EventHandler<ExecutedEventArgs> DeletingItemsInternal;

        private bool OnDeletingItemsInternal()
        {
            // Evénement nullable
            var e = new ExecutedEventArgs(null);

            if (DeletingItemsInternal != null)
            {
                DeletingItemsInternal(this, e);
            }

            return e.Success;
        }

        /// <summary>
        /// Message from the descriptor for deleting the selection, or the current item when nothing
        /// is selected; null without a descriptor.
        /// </summary>
        private string OnRequestDeleteMessage()
        {
            // Evénement nullable
            string message = null;
            if (ListPropertyDescriptor != null)
            {
                var selectedEntities = GetSelectedItems();
                var e = new DeleteRequestMessageEventArgs<TEntityView>(this.ListPropertyDescriptor, this, selectedEntities);
                ListPropertyDescriptor.OnDeleteRequestMessage(this, e);
                message = e.Message;
            }
            return message;
        }

        string IListViewInternal.OnRequestCancelMessage()
        {
            // Evénement nullable
            string message = null;
            if (ListPropertyDescriptor != null)
            {
                var selectedEntities = GetSelectedItems();
                var e = new CancelRequestMessageEventArgs<TEntityView>(this, selectedEntities);
                ListPropertyDescriptor.OnCancelRequestMessage(this, e);
                message = e.Message;
            }
            return message;
        }

        /// <summary>
        /// When the descriptor answers true, selection lives outside this list and every selection
        /// read or write is routed to OnManageSelectedItems.
        /// </summary>
        private bool IsManageSelectedItems
        {
            get
            {
                if (ListPropertyDescriptor != null)
                {
                    return ListPropertyDescriptor.IsManageSelectedItems(this, new WeakEventArgs());
                }
                return false;
            }
        }

        /// <summary>
        /// Externally managed selection is asked of the descriptor; otherwise membership is a hash
        /// lookup in the fast set.
        /// </summary>
        bool IListViewInternal.GetItemIsSelected(object item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            if (!(item is TEntityView))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The item is not type {0}.", typeof(TEntityView).Name));
            }

            var view = (TEntityView)item;
            if (IsManageSelectedItems)
            {
                var e = new SelectedItemsWeakEventArgs<TEntityView>(SelectedItemsAction.GetItemIsSelected, view);
                ListPropertyDescriptor.OnManageSelectedItems(this, e);
                return Convert.ToBoolean(e.Result, CultureInfo.CurrentCulture);
            }
            return SelectedItemsFastInternal.Contains(view);
        }

        void IListViewInternal.SetItemIsSelected(object item, bool value)
        {
            SetItemIsSelected(item, value);
        }

        /// <summary>
        /// Selects or deselects one item, doing nothing when the state already matches. With local
        /// selection the change passes the IsSelected property gate, and a new item is inserted
        /// where it keeps SelectedItems in view order.
        /// </summary>
        internal void SetItemIsSelected(object item, bool value)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (!(item is TEntityView))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The item is not type {0}.", typeof(TEntityView).Name));
            }

            bool oldValue = ((IListViewInternal)this).GetItemIsSelected(item);
            if (!value.Equals(oldValue))
            {
                // Force la création de la vue avant la sélection
                object collectionView = InnerCollectionView;
                var view = (TEntityView)item;

                _setttingItemIsSelected = true;

                try
                {
                    if (IsManageSelectedItems)
                    {
                        var e = new SelectedItemsWeakEventArgs<TEntityView>(SelectedItemsAction.SetItemIsSelected, view, value);
                        ListPropertyDescriptor.OnManageSelectedItems(this, e);
                    }
                    else
                    {
                        IEntityViewBaseInternal entityView = item as IEntityViewBaseInternal;
                        if (entityView == null)
                        {
                            throw new NotSupportedException("The objet is not an type IEntityViewBase");
                        }



                        // The property change manager can refuse the change, in which case nothing
                        // happens.
                        if (PropertyChangeManager.BeforePropertyChange(entityView, entityView.IsSelectedProperty, value))
                        {

                            try
                            {
                                if (value)
                                {
                                    if (!SelectedItemsFastInternal.Contains(view))
                                    {
                                        int index = -1;
                                        // The first selection, or any made during a Refresh, is
                                        // simply appended.
                                        if (SelectedItemsInternal.Count > 0 && !InRefresh)
                                        {
                                            // An item the filter hides cannot be selected; the
                                            // return still passes through the finally that ends
                                            // the property change.
                                            if (Filtered && !InnerFastCollectionView.Contains(view))
                                            {
                                                return;
                                            }

                                            // Optimisation -> Recherche de l'index gràce à iteration inverse
                                            int viewIndex = InnerFastCollectionView.IndexOf(view);
                                            index = SelectedItemsInternal.Count;
                                            int indexLimit = SelectedItemsInternal.Count - 1;
                                            for (int i = indexLimit; i >= 0; i--)
                                            {

                                                int selectedItemSortedIndex = InnerFastCollectionView.IndexOf(SelectedItemsInternal[i]);
                                                if (viewIndex > selectedItemSortedIndex)
                                                {
                                                    if (i == indexLimit)
                                                    {
                                                        // Ne peut pas positionner -1 dans le cas où le contrôle n'inséré pas dans l'ordre, SelectedItemIndexChange récupérera l'index
                                                        index = -1;
                                                    }
                                                    break;
                                                }
                                                index--;
                                            }
                                        }

                                        // The helper is told of the coming change before the
                                        // collection is touched.
                                        this.SelectedItemsInternalChangedHelper.CheckCollectionChanged(NotifyCollectionChangedAction.Add);
                                        if (index == -1)
                                        {
                                            SelectedItemsInternal.Add(view);
                                        }
                                        else
                                        {
                                            SelectedItemsInternal.Insert(index, view);
                                        }

                                        entityView.IsSelectedProperty.RaiseProperty(entityView);
                                    }
                                }
                                else
                                {
                                    this.SelectedItemsInternalChangedHelper.CheckCollectionChanged(NotifyCollectionChangedAction.Remove);
                                    if (SelectedItemsInternal.Remove(view))
                                    {
                                        entityView.IsSelectedProperty.RaiseProperty(entityView);
                                    }
                                }
                            }
                            finally
                            {
                                PropertyChangeManager.AfterPropertyChange(entityView, entityView.IsSelectedProperty);
                            }
                        }
                    }
                }
                finally
                {
                    _setttingItemIsSelected = false;
                }
            }
        }

        void IListViewInternal.DeferItemSelectionWithIsManageSelectedItems(bool isActive)
        {
            DeferItemSelectionWithIsManageSelectedItems(isActive);
        }

        /// <summary>
        /// Tells the descriptor that a batch of externally managed selection changes starts or
        /// stops.
        /// </summary>
        internal void DeferItemSelectionWithIsManageSelectedItems(bool isActive)
        {
            var e = new SelectedItemsWeakEventArgs<TEntityView>(this, isActive ? SelectedItemsAction.StartDeferingSet : SelectedItemsAction.StopDeferingSet);
            ListPropertyDescriptor.OnManageSelectedItems(this, e);
        }

        /// <summary>
        /// Rebuilds the selection in view order. Selected items at view positions 7 and 2, held as
        /// [c, a], come back as [a, c].
        /// </summary>
        private void RefreshOrderSelectedItems()
        {
            if (_selectedItems != null && _selectedItems.Count > 1)
            {
                // Tri dans l'ordre d'affichage
                Dictionary<int, TEntityView> unSortedItem = new Dictionary<int, TEntityView>();

                foreach (var item in this.SelectedItemsInternal)
                {
                    int index = this.InnerListCollectionView.IndexOf(item);
                    unSortedItem.Add(index, item);
                }

                var indexes = from index in unSortedItem.Keys
                              orderby index
                              select index;

                // Clearing raises a Reset, which drops the fast set; the Adds that follow fill a
                // new one.
                SelectedItemsInternal.Clear();
                foreach (var index in indexes)
                {
                    this.SelectedItemsInternal.Add(unSortedItem[index]);
                }
            }
        }

        /// <summary>
        /// Top-most parent when it is an IUIModule, else null; OnCreated waits for it to exist.
        /// </summary>
        public IUIModule Module
        {
            get
            {
                return this.ParentHighest as IUIModule;
            }
        }

        #region Collections

        /// <summary>
        /// Recreated empty after a Reset; ObservableCollection only raises Reset from Clear, so an
        /// empty set matches an empty selection.
        /// </summary>
        internal HashSet<Object> SelectedItemsFastInternal
        {
            get
            {
                if (_selectedItemsFastInternal == null)
                {
                    _selectedItemsFastInternal = new HashSet<object>();
                }

                return _selectedItemsFastInternal;
            }
        }

        private void InvalidateSelectedItemsFastInternal()
        {
            _selectedItemsFastInternal = null;
        }

        internal ObservableCollection<TEntityView> SelectedItemsInternal
        {
            get
            {
                if (_selectedItems == null)
                {
                    _selectedItems = new ObservableCollection<TEntityView>();
                    _selectedItems.CollectionChanged += new NotifyCollectionChangedEventHandler(SelectedItems_CollectionChanged);
                }

                return _selectedItems;
            }
        }

        private CollectionChangedHelper SelectedItemsInternalChangedHelper
        {
            get
            {
                if (_selectedItemsInternalChangedHelper == null)
                {
                    _selectedItemsInternalChangedHelper = new CollectionChangedHelper(this, SelectedItemsInternal);
                }

                return _selectedItemsInternalChangedHelper;
            }
        }

        /// <summary>
        /// Keeps the fast set in step with the selection, then schedules SelectionState at Loaded
        /// priority, replacing any update not yet run.
        /// </summary>
        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.InvalidateSelectedItemsFastInternal();
            }
            else
            {
                if (e.OldItems != null)
                {
                    foreach (var item in e.OldItems)
                    {
                        SelectedItemsFastInternal.Remove(item);
                    }
                }

                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems)
                    {
                        SelectedItemsFastInternal.Add(item);
                    }
                }
            }

            if (_updateSelectionStateDispatcherOperation != null)
            {
                _updateSelectionStateDispatcherOperation.Abort();
            }

            _updateSelectionStateDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                _updateSelectionStateDispatcherOperation = null;
                UpdateSelectionState();
            }), DispatcherPriority.Loaded);
        }

        /// <summary>
        /// Sélectionne tous les items de la vue
        /// </summary>
        public void SelectAll()
        {
            // Counts view positions so each item is placed at its own view position in the
            // selection. View [a, b, c] with b already selected: a is inserted before b, b matches
            // in place, c is appended.
            int insertionIndex = 0;

            foreach (var item in InnerCollectionView)
            {
                if (item != CollectionView.NewItemPlaceholder)
                {
                    IEntityViewBaseInternal entityView = CheckForEntityViewBaseInternal(item);
                    PerformSelectionOperation(entityView, true, () =>
                    {
                        SelectView(entityView, insertionIndex);
                    });
                }
                insertionIndex++;
            }
        }

        /// <summary>
        /// Désélectionne tous les items sélectionnés
        /// </summary>
        public void UnselectAll()
        {
            // Goes backwards so RemoveAt(i) keeps pointing at the right entry; the lambda runs
            // synchronously, so it sees the current i.
            for (int i = SelectedItemsInternal.Count - 1; i >= 0; i--)
            {
                TEntityView item = SelectedItemsInternal[i];

                IEntityViewBaseInternal entityView = CheckForEntityViewBaseInternal(item);
                PerformSelectionOperation(entityView, false, () =>
                {
                    UnselectView(entityView, i);
                });
            }
        }

        /// <summary>
        /// Inverse la sélection des items de la vue
        /// </summary>
        public void ReverseAllSelection()
        {
            // Selected rows are deselected in the first pass; the rows that were not selected are
            // collected and then selected through UpdateSelection, which places them in view
            // order.
            List<TEntityView> selectedItemToReverse = new List<TEntityView>();
            var indexInSelectedItems = 0;

            foreach (var item in InnerCollectionView)
            {
                if (item != CollectionView.NewItemPlaceholder)
                {
                    IEntityViewBaseInternal entityView = CheckForEntityViewBaseInternal(item);
                    if (entityView.IsSelected)
                    {
                        ListView<TEntityView>.PerformSelectionOperation(entityView, false, () =>
                        {
                            UnselectView(entityView, indexInSelectedItems);
                        });

                        continue;
                    }

                    selectedItemToReverse.Add((TEntityView)entityView);
                }
            }

            UpdateSelection(selectedItemToReverse, new List<TEntityView>());
        }

        bool IListViewInternal.UpdatingSelection
        {
            get
            {
                return _updatingSelection;
            }
        }

        /// <summary>
        /// Reconstruit la liste des items sélectionnés
        /// selection : Ajout les items de la liste
        /// unselect : Supprime les items de la liste
        /// </summary>
        public void UpdateSelection(IEnumerable selection, IEnumerable unselect)
        {
            // Applies additions and removals in a single pass over the view. insertionIndex counts
            // selected rows met so far, which is where a newly selected row belongs. View [a, b,
            // c, d], selected [b], selection {a, c}: a goes in at 0, b counts 1, c goes in at 2,
            // giving [a, b, c].
            Requires.NotNull(selection, "selection");
            Requires.NotNull(unselect, "unselect");

            _updatingSelection = true;
            try
            {
                // Snapshots for fast Contains. The selection snapshot is taken before the loop, so
                // rows selected during the loop are not counted twice.
                var unselectItems = new FastCollection(unselect);
                var selectionItems = new FastCollection(selection);
                var selectedItems = new FastCollection(SelectedItemsInternal);

                int insertionIndex = 0;
                foreach (var item in InnerCollectionView)
                {
                    if (item != CollectionView.NewItemPlaceholder)
                    {
                        IEntityViewBaseInternal entityView = CheckForEntityViewBaseInternal(item);

                        if (selectionItems.Contains(item) && !entityView.IsSelected)
                        {
                            ListView<TEntityView>.PerformSelectionOperation(entityView, true, () =>
                            {
                                SelectView(entityView, insertionIndex);
                                insertionIndex++;
                            });
                        }
                        else if (unselectItems.Contains(item) && entityView.IsSelected)
                        {
                            ListView<TEntityView>.PerformSelectionOperation(entityView, false, () =>
                            {
                                UnselectView(entityView, insertionIndex);
                            });
                        }
                        else if (selectedItems.Contains(item))
                        {
                            // Rows already selected and untouched move the insertion point past
                            // themselves.
                            insertionIndex++;
                        }
                    }
                }
            }
            finally
            {
                _updatingSelection = false;
            }
        }

        /// <summary>
        /// Views that are not IEntityViewBaseInternal cannot take part in selection and throw
        /// NotSupportedException.
        /// </summary>
        private static IEntityViewBaseInternal CheckForEntityViewBaseInternal(object item)
        {
            IEntityViewBaseInternal entityView = item as IEntityViewBaseInternal;
            CheckIsEntityViewBaseInternal(entityView);
            return entityView;
        }

        private static void CheckIsEntityViewBaseInternal(IEntityViewBaseInternal entityView)
        {
            if (entityView == null)
            {
                throw new NotSupportedException("The objet is not an type IEntityViewBase");
            }
        }

        /// <summary>
        /// Runs act only when the property change manager accepts the new IsSelected value, and
        /// always ends the change, even when act throws.
        /// </summary>
        private static void PerformSelectionOperation(IEntityViewBaseInternal entityView, bool selection, Action act)
        {
            if (PropertyChangeManager.BeforePropertyChange(entityView, entityView.IsSelectedProperty, selection))
            {
                try
                {
                    act();
                }
                finally
                {
                    PropertyChangeManager.AfterPropertyChange(entityView, entityView.IsSelectedProperty);
                }
            }
        }

        /// <summary>
        /// Appends when index is past the end; otherwise inserts at index unless that entry is
        /// already this view. In that case nothing changes and no IsSelected notification is
        /// raised.
        /// </summary>
        private void SelectView(IEntityViewBaseInternal entityView, int index)
        {
            SelectedItemsInternalChangedHelper.CheckCollectionChanged(NotifyCollectionChangedAction.Add);

            TEntityView view = (TEntityView)entityView;
            if (index >= SelectedItemsInternal.Count)
            {
                SelectedItemsInternal.Add(view);
                entityView.IsSelectedProperty.RaiseProperty(entityView);
            }
            else if (!SelectedItemsInternal[index].Equals(view))
            {
                SelectedItemsInternal.Insert(index, view);
                entityView.IsSelectedProperty.RaiseProperty(entityView);
            }
        }

        /// <summary>
        /// The caller supplies the index of the view in the selection; the entry there is removed
        /// without a check.
        /// </summary>
        private void UnselectView(IEntityViewBaseInternal entityView, int index)
        {
            SelectedItemsInternalChangedHelper.CheckCollectionChanged(NotifyCollectionChangedAction.Remove);
            SelectedItemsInternal.RemoveAt(index);
            entityView.IsSelectedProperty.RaiseProperty(entityView);
        }

        bool ISelectableListInternal.CanListenToSelectionChangedEvent
        {
            get
            {
                return CanListenToSelectionChangedEvent;
            }
        }

        /// <summary>
        /// Selection events only mean something when this list owns the selection.
        /// </summary>
        internal bool CanListenToSelectionChangedEvent
        {
            get
            {
                return !IsManageSelectedItems;
            }
        }

        public event NotifyCollectionChangedEventHandler SelectionChanged
        {
            add
            {
                SelectedItemsInternalChangedHelper.CollectionChanged += value;
            }

            remove
            {
                SelectedItemsInternalChangedHelper.CollectionChanged -= value;
            }
        }

        public event NotifyCollectionChangedEventHandler FilteredCollectionChanged
        {
            add
            {
                _filteredCollectionChanged += value;
            }

            remove
            {
                _filteredCollectionChanged -= value;
            }
        }

        private void LaunchFilteredCollectionChangedEvent(NotifyCollectionChangedEventArgs eventArgs)
        {
            if (_filteredCollectionChanged != null)
            {
                _filteredCollectionChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// One read-only wrapper is created and reused; it reflects the live selection.
        /// </summary>
        public ReadOnlyObservableCollection<TEntityView> SelectedItems
        {
            get
            {
                if (_readOnlySelectedItems == null)
                {
                    _readOnlySelectedItems = new ReadOnlyObservableCollection<TEntityView>(SelectedItemsInternal);
                }


                return _readOnlySelectedItems;
            }
        }

        IList IListView.SelectedItems
        {
            get
            {
                return SelectedItems;
            }
        }

        /// <summary>
        /// A new list on every read, holding the selected views that implement IEntityViewBase.
        /// </summary>
        List<IEntityViewBase> IListViewInternal.SelectedItemsForOperations
        {
            get
            {
                List<IEntityViewBase> items = new List<IEntityViewBase>();
                foreach (var entityView in this.SelectedItems)
                {
                    var converted = entityView as IEntityViewBase;
                    if (converted != null)
                    {
                        items.Add(converted);
                    }
                }

                return items;
            }
        }

        /// <summary>
        /// Externally managed selection reports the descriptor's count; otherwise the local count.
        /// </summary>
        int IListViewInternal.SelectedItemsCount
        {
            get
            {
                if (IsManageSelectedItems)
                {
                    var e = new SelectedItemsWeakEventArgs<TEntityView>(this, SelectedItemsAction.Count);
                    ListPropertyDescriptor.OnManageSelectedItems(this, e);
                    return Convert.ToInt32(e.Result, CultureInfo.CurrentCulture);
                }
                return SelectedItemsInternal.Count;
            }
        }

        #endregion Collections

        #endregion SELECTIONS

        #region INSERT

        /// <summary>
        /// Position rendu invariante entre la vue filtrée et la collection logique
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected sealed override int BeforeInsert(int index)
        {
            // The visual index is kept for AfterAdd, whose Add event must carry the view position.
            InsertingVisualIndex = index;
            int listIndex = base.BeforeInsert(index);

            // When the filter hides rows, the list index is that of the view row now at the visual
            // position. List [a, b, c, d] with b hidden shows [a, c, d]; inserting at visual 1
            // finds c and gives list index 2.
            if (base.Count != FilteredCount)
            {
                listIndex = base.IndexOf(GetItemView(index));
            }

            return listIndex;
        }

        /// <summary>
        /// Position dans la vue filtrée de l'insertion en cours
        /// </summary>
        private int InsertingVisualIndex { get; set; }

        /// <summary>
        /// Queues an ordinary Add at Loaded priority; the add happens after pending layout work,
        /// not before the method returns.
        /// </summary>
        public void AddDispatched()
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                base.Add();
            }), DispatcherPriority.Loaded);
        }

        #endregion

        #region Handle Add Item (Or Remove)

        /// <summary>
        /// Decides whether an add may proceed. It refuses when the view will not let the current
        /// row change, when a preview handler handles the add, or when ending the edit in progress
        /// fails validation. Outside a deferred refresh, it then moves the view before the first
        /// row and clears the selection, without raising CurrentChanged.
        /// </summary>
        protected sealed override bool BeforeAdd(object value, int index)
        {
            if (!CollectionViewHelper.OKToChangeCurrent(InnerListCollectionView))
            {
                return false;
            }

            var oldInnerCollectionView = this.InnerCollectionView as IEditableCollectionView;

            base.BeforeAdd(value, index);

            // The skip only holds for the item that was registered; any other item clears the
            // registration and goes through the preview.
            if (this._deferAddItem != null && !this._deferAddItem.Equals(value))
            {
                this._deferAddItem = null;
            }

            if (this._deferAddItem == null)
            {
                ListPreviewAddItemEventArgsBase<TEntityView> e;
                // Index -1 is an append and raises the add preview; any other index raises the
                // insert preview.
                if (index == -1)
                {
                    PreviewAddItemEventArgs<TEntityView> eAddItem = new PreviewAddItemEventArgs<TEntityView>(this.ListPropertyDescriptor, this, (TEntityView)value);
                    e = eAddItem;
                    this.ListPropertyDescriptor.OnPreviewAddItem(this, eAddItem);
                }
                else
                {
                    PreviewInsertItemEventArgs<TEntityView> eInsertItem = new PreviewInsertItemEventArgs<TEntityView>(this.ListPropertyDescriptor, this, (TEntityView)value, index);
                    e = eInsertItem;
                    this.ListPropertyDescriptor.OnPreviewInsertItem(this, eInsertItem);
                }

                if (e.Handled)
                {
                    int currentPosition = this.CurrentPosition;

                    // The refused item is kept from starting an edit on its own.
                    IBeginEditController beginEditController = value as IBeginEditController;
                    if (beginEditController != null)
                    {
                        beginEditController.DisableBeginEdit();
                    }

                    // The position is put back later on the dispatcher, in case the refused add
                    // moved it.
                    Dispatcher.CurrentDispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            if (this.CurrentPosition != currentPosition)
                            {
                                this.MoveCurrentToPosition(currentPosition);
                            }
                        }),
                        DispatcherPriority.Normal);
                    return false;
                }
            }

            if (!this.IsDeferredRefresh)
            {
                _isNotifyCurrentChangedAutorized = false;
                try
                {
                    this.CheckStateModifiyngCollectionView();
                    Lanlavik.Data.IEditableObject currentEdittingItem = null;
                    if (oldInnerCollectionView.IsEditingItem)
                    {
                        currentEdittingItem = oldInnerCollectionView.CurrentEditItem as Lanlavik.Data.IEditableObject;
                    }
                    else if (oldInnerCollectionView.IsAddingNew)
                    {
                        currentEdittingItem = oldInnerCollectionView.CurrentAddItem as Lanlavik.Data.IEditableObject;
                    }

                    if (currentEdittingItem != null)
                    {
                        try
                        {
                            // The row being edited must commit before the new row is added; a
                            // validation failure keeps that row and refuses the add.
                            currentEdittingItem.EndEdit();
                        }
                        catch (ValidationViewException)
                        {
                            // La view demande l'attribution du focus sur ses propriétés en between ou error
                            return false;
                        }
                    }

                    // Position -1 puts the view before its first row, so the new row can become
                    // current afterwards.
                    this.InnerCollectionView.MoveCurrentToPosition(-1);

                    if (SelectedItems.Count > 0)
                    {
                        // Goes backwards so entries leaving the selection as they are deselected
                        // do not shift the ones still to visit.
                        for (var i = SelectedItems.Count - 1; i >= 0; i--)
                        {
                            var converted = SelectedItems[i] as ISelectableObject;
                            if (converted != null)
                            {
                                converted.IsSelected = false;
                            }
                        }
                    }
                }
                finally
                {
                    _isNotifyCurrentChangedAutorized = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the automatic edit on the new item unless an AddRange defers it. A single Add of
        /// an object with preview editing uses BeginEditNew; an AddRange item, or any other object,
        /// gets BeginEdit.
        /// </summary>
        protected override void AfterAddInternal(object value, int index, ListViewAddState addState)
        {
            if (this._addRangeEntityWithValidateInTheEnd == 0)
            {
                IEditableObjectInternal entityView = (IEditableObjectInternal)value;

                IPreviewEditForAddingObject previewObject = value as IPreviewEditForAddingObject;
                if (previewObject != null)
                {
                    // Pour éviter que le BeginEdit envoi par l'event DependObject_Loaded soit déclenché dans le ForceEndEditOnAdding
                    previewObject.DisableRoutedEventPreviewEdit();
                    try
                    {
                        if (addState == ListViewAddState.Add)
                        {
                            entityView.BeginEditNew();
                        }
                        else
                        {
                            // Début Edit automatique (addState = ListViewAddState.AddRange)
                            entityView.BeginEdit();
                        }
                    }
                    finally
                    {
                        previewObject.EnableRoutedEventPreviewEdit();
                    }
                }
                else
                {
                    // Début Edit automatique
                    entityView.BeginEdit();
                }
            }

            base.AfterAddInternal(value, index, addState);
        }

        /// <summary>
        /// Reports the new item to the view and to listeners, makes it current, and feeds the
        /// totals and the descriptor. In an AddRange the item's edit is then ended at once, or the
        /// view's pending AddNew or EditItem is committed when per-item edits are deferred.
        /// </summary>
        protected override void AfterAdd(object value, int index, ListViewAddState addState)
        {
            base.AfterAdd(value, index, addState);

            var innerCollectionView = (ListCollectionView)this.InnerCollectionView;

            // prépare l'addNew & déclenche l'évènement NotifyCollectionChanged
            InnerListCollectionView.BeforeAddNew(value, addState);
            try
            {
                // index equal to Count - 1 means the item was appended; any other index is an
                // insertion.
                if (index == Count - 1)
                {
                    if (!IsDeferredRefresh)
                    {
                        if (ListCollectionViewHelper.GetNewItemIndex(innerCollectionView) != -2)
                        {
                            // Resets the view's internal new-item index to -2 when it holds
                            // another value, outside deferred refresh.
                            ListCollectionViewHelper.SetNewItemIndex(innerCollectionView, -2);
                        }
                    }

                    OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, value, index));
                }
                else
                {
                    // An insertion is announced at its visual position, then opened as an EditItem
                    // in the view.
                    OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, value, InsertingVisualIndex));

                    if (!IsDeferredRefresh)
                    {
                        innerCollectionView.EditItem(value);
                    }
                }
            }
            finally
            {
                // Always closes what BeforeAddNew opened, even when a listener throws.
                InnerListCollectionView.AfterAddNew(value, addState);
            }

            if (!IsDeferredRefresh)
            {
                // Failing to land on the new item, or the view holding neither AddNew nor EditItem
                // afterwards, throws IWWarningException.
                if (_canMoveOnNewItem && !MoveCurrentTo((TEntityView)value))
                {
                    throw new IWWarningException("Positioning on the new item has failed in ListView");
                }

                if (!innerCollectionView.IsAddingNew && !innerCollectionView.IsEditingItem)
                {
                    throw new IWWarningException("The new item is not supported by the CollectionView");
                }
            }

            this.DataTotalsManager.OnListViewItemAdded(value);

            if (index == Count - 1)
            {
                var e = new AddItemEventArgs<TEntityView>(this.ListPropertyDescriptor, this, (TEntityView)value, index);
                ListPropertyDescriptor.OnAddItem(this, e);
            }
            else
            {
                var e = new InsertItemEventArgs<TEntityView>(this.ListPropertyDescriptor, this, (TEntityView)value, index);
                ListPropertyDescriptor.OnInsertItem(this, e);
            }

            // A refused add gives -1 and has no range follow-up.
            if (index != -1)
            {
                if (addState == ListViewAddState.AddRange)
                {
                    if (_addRangeEntityWithValidateInTheEnd > 0)
                    {
                        IEditableCollectionView innerListView = this.InnerCollectionView as IEditableCollectionView;
                        // attention : doit rester l'équivalent d'un endEdit sinon la liste sous-jacente loupera l'actuel ajout rapide
                        if (innerListView.IsEditingItem)
                        {
                            innerListView.CommitEdit();
                        }
                        else if (innerListView.IsAddingNew)
                        {
                            innerListView.CommitNew();
                        }
                    }
                    else
                    {
                        // In ordinary AddRange mode the automatic edit opened in AfterAddInternal
                        // is closed right away.
                        IEditableObjectInternal entityView = value as IEditableObjectInternal;
                        if (entityView != null)
                        {
                            entityView.ForceEndEditOnAdding();
                        }
                    }
                }
            }
        }

        #endregion

        #region Remove

        /// <summary>
        /// Decides whether an item may be removed. Outside a cancel, or for an item still being
        /// added, a lone removal asks the delete preview, then the item's own BeforeDelete has the
        /// final word. A deferred removal of a saved item asks DeletingItemsInternal instead. Items
        /// allowed out are removed from the totals.
        /// </summary>
        protected override bool BeforeRemove(object item)
        {
            if (!base.BeforeRemove(item))
            {
                return false;
            }

            var entityView = item as IUpdatableObject;
            // A cancel of a saved item's edit skips the preview and the BeforeDelete path.
            if (this._isCancelingEditObject == null || (entityView != null && entityView.IsAdding))
            {
                if (!_isRemovingMultipleItems)
                {
                    List<TEntityView> itemToDelete = new List<TEntityView>() { (TEntityView)item };

                    if (!OnPreviewDeleteItems(itemToDelete))
                    {
                        return false;
                    }
                }

                if (!IsRemovalDefferedInternal)
                {
                    IViewBaseInternal viewInternal = item as IViewBaseInternal;
                    if (viewInternal != null)
                    {
                        bool beforeFonctionReturned = viewInternal.BeforeDelete();
                        if (beforeFonctionReturned)
                        {
                            // A saved item leaves the item totals. An item still being added also
                            // leaves the selected-item totals, unless its edit is being cancelled,
                            // in which case CancelEditIsExecutingOn has already dealt with the
                            // totals.
                            if (!((IUpdatableObject)viewInternal).IsAdding)
                            {
                                this.DataTotalsManager.OnListViewItemRemoved(item);
                            }
                            else if (!((OwnedEditableObjectBase)item).IsCancelingEdit) // Ne déclenche pas ces notifs s'il s'agit d'un EditItem en cours d'annulation
                            {
                                this.DataTotalsManager.OnListViewItemRemoved(item);
                                this.DataTotalsManager.OnListViewSelectedItemRemoved(item);
                            }
                        }

                        return beforeFonctionReturned;
                    }
                }
            }

            // Only a lone deferred removal of an item that is neither being added nor already
            // added reaches the deleting event.
            if (!_isRemovingMultipleItems && IsRemovalDefferedInternal && entityView != null)
            {
                if (!entityView.IsAdding && !entityView.IsAdded)
                {
                    // Supporte le cas où le programmeur fait un OnSave viewobject de l'edit en cours
                    if (IsRemovalDefferedInternal)
                    {
                        Module.Manager.DefferedEndEditOnSaveExecuted = true;
                    }

                    if (!OnDeletingItemsInternal())
                    {
                        RemovingEntities = null;
                        return false;
                    }
                }
            }

            // Paths that did not go through BeforeDelete still take the item out of the totals,
            // except in deferred removal.
            if (!IsRemovalDefferedInternal)
            {
                this.DataTotalsManager.OnListViewItemRemoved(item);
            }

            return true;
        }

        /// <summary>
        /// A current item left in EditPending has its edit cancelled before validation, which
        /// leaves that state without a change.
        /// </summary>
        protected override bool EnableValidation(ref bool isValidated)
        {
            if (this._view != null)
            {
                EditableAdapterBase currentItem = CurrentItem as EditableAdapterBase;
                // Control EditPending an annuler sinon les contrôles iwDatePicker etc lèveront des violations pendant BeginEdit du Validate
                if (currentItem != null && currentItem.EditState == EditState.EditPending)
                {
                    // Cancel Pending = sortie silencieuse du mode pending
                    currentItem.CancelEdit();
                }
            }
            return base.EnableValidation(ref isValidated);
        }

        /// <summary>
        /// Recuperation des propriétés (Getters) ayant un chemin d'accès faisant mention du MetaData.Type pour :
        ///        Raise les propriétés (First level checked) [OwnerModelFilter] et ses référence(OwnerPropertyValueModelReference#ValuePath#) du parent.
        /// Déclenchement des dépendances
        /// </summary>
        private void RaisePropertiesForOwnerDependOn()
        {
            // Raise les propriétés (First level checked) [OwnerModelFilter] et ses référence(OwnerPropertyValueModelReference#ValuePath#) du parent.
            // Déclenchement des dépendances
            if (this.MetaData != null)
            {
                foreach (PropertyInfo item in this.MetaData.AllKnownPropertiesWithNotifyDependOnProperty)
                {
                    this.RaiseDependOnProperties(this, this, base.OwnerPropertyName + '.' + item.Name);
                }
            }
        }

        /// <summary>
        /// Cleans up after a removal. Saved items become deleted objects first, business results
        /// are cleared, and the entity leaves RemovingEntities. A Remove event is raised and the
        /// current row fixed. Delete events and AfterDelete follow, and added items become deleted
        /// objects last, or at the end of a bulk removal.
        /// </summary>
        protected override void AfterRemove(object value, int index)
        {
            var item = (IUpdatableObject)value;

            // isAdding covers items not yet saved, whether still adding or already added; they are
            // turned into deleted objects only after their events.
            var isAdding = item.IsAdding || item.IsAdded;

            var item2 = (IUpdatableObjectInternal)value;
            if (!isAdding)
            {
                item2.TransformToDeletedObject();
            }

            var viewInternal = value as IViewBaseInternal;
            if (viewInternal != null)
            {
                viewInternal.ClearBusinessResult(false);
            }

            base.AfterRemove(value, index);

            if (_removingEntities != null)
            {
                _removingEntities.Remove(base.AdapterFactory.GetEntity(value));
            }

            if (_needNotifyRemoveItem)
            {
                if (this._view != null)
                {
                    // Reconstitution de l'index de la vue
                    int oldIndexInView = this.InnerFastCollectionView.IndexOf(value);
                    if (!InnerListCollectionView.UsesLocalArrayInternal)
                    {
                        oldIndexInView = index;
                    }

                    // Event ListBase - ListChanged
                    OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, value, oldIndexInView));

                    // Raise depend on (parent)
                    RaisePropertiesForOwnerDependOn();
                }
            }

            // When the placeholder became current after the removal, a move to the last real row
            // is posted. The check runs again when it executes, in case things changed in between.
            if (_moveCurrentToLastDispatcherOperation == null && !this.IsCancelingEdit && this.InnerCollectionView.CurrentItem == CollectionView.NewItemPlaceholder && Count > 0)
            {
                if (SelectedItems.Count <= 1)
                {
                    _moveCurrentToLastDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        _moveCurrentToLastDispatcherOperation = null;
                        if (this.InnerCollectionView.CurrentItem == CollectionView.NewItemPlaceholder && Count > 0)
                        {
                            if (SelectedItems.Count <= 1)
                            {
                                MoveCurrentToLast();
                            }
                        }
                    }), DispatcherPriority.Normal);
                }
            }

            // Delete events follow normal removals and removals of items still being added, but
            // not a cancel of a saved item's edit.
            if (_isCancelingEditObject == null || item.IsAdding)
            {
                if (!_isRemovingMultipleItems)
                {
                    List<TEntityView> itemDeleted = new List<TEntityView>() { (TEntityView)value };

                    OnDeleteItems(itemDeleted);
                }

                if (viewInternal != null)
                {
                    viewInternal.AfterDelete();
                }
            }

            // During a bulk removal the transform waits until the end of the batch, so the batch's
            // events still see the items as added.
            if (isAdding)
            {
                if (!_isRemovingMultipleItems)
                {
                    item2.TransformToDeletedObject();
                }
                else
                {
                    if (_deletedAddItemsForDeferTransformDeletedState == null)
                    {
                        _deletedAddItemsForDeferTransformDeletedState = new HashSet<IUpdatableObjectInternal>();
                    }
                    _deletedAddItemsForDeferTransformDeletedState.Add(item2);
                }
            }
            else
            {
                // A validation failure can leave the form in edit pending; the deferred-save flag
                // and the removal list are reset for that case.
                if (base.IsEditing)
                {
                    // En cas d'exception de validation, le formulaire reste en edit pending. Il faut donc réinitialiser la variable.
                    if (!_isRemovingMultipleItems && IsRemovalDefferedInternal)
                    {
                        Module.Manager.DefferedEndEditOnSaveExecuted = false;
                        RemovingEntities = null;
                    }
                }
            }
        }

        /// <summary>
        /// Transforme en objets supprimés les items ajoutés dont la transformation a été différée
        /// </summary>
        private void TransformAddItemToDeletedObject()
        {
            if (_deletedAddItemsForDeferTransformDeletedState != null)
            {
                foreach (var item in _deletedAddItemsForDeferTransformDeletedState)
                {
                    item.TransformToDeletedObject();
                }

                _deletedAddItemsForDeferTransformDeletedState = null;
            }
        }

        /// <summary>
        /// A clear is always followed by a Reset, whatever the bulk-removal flags raised.
        /// </summary>
        protected sealed override void AfterClear()
        {
            base.AfterClear();

            OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Indique si la notification peut être émise (refusée si l'affichage est mis en attente)
        /// </summary>
        private bool AllowCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            bool allow = true;
            if (IsDeferredRefresh)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Permet d'agréger les notifications 'Add'
                    this.InnerListCollectionView.IsAddingDeferRefresh = true;
                }

                allow = false;
            }

            return allow;
        }

        /// <summary>
        /// Ajustement du CurrentItem après suppression
        /// </summary>
        /// <param name="e"></param>
        private void AfterCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (InnerCollectionView.CurrentItem == null && !IsCancelingEdit && Count > 0)
                {
                    if (SelectedItems.Count <= 1)
                    {
                        if (Count > e.OldStartingIndex)
                        {
                            MoveCurrentToPosition(e.OldStartingIndex);
                        }
                        else
                        {
                            MoveCurrentToLast();
                        }
                    }
                }
            }
        }

        #endregion Handle Add Item (Or Remove)

        #region INotifyCollectionChanged Members

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        // CollectionChanged Event
        protected void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Without subscribers nothing is raised, and AfterCollectionChanged does not run
            // either.
            if (CollectionChanged != null)
            {
                if (AllowCollectionChanged(e))
                {
                    this.CollectionChanged(sender, e);
                    this.AfterCollectionChanged(e);
                }
            }
        }

        #endregion INotifyCollectionChanged Members

        #region INotifyGroupedCollectionChanged Members

        public event NotifyCollectionChangedEventHandler GroupedCollectionChanged
        {
            add
            {
                GroupedCollectionChangedHelper.CollectionChanged += value;
            }

            remove
            {
                GroupedCollectionChangedHelper.CollectionChanged -= value;
            }
        }

        /// <summary>
        /// Created on first subscription or first view change, and tied to this list as its source.
        /// </summary>
        private CollectionChangedHelper GroupedCollectionChangedHelper
        {
            get
            {
                if (_groupedCollectionChangedHelper == null)
                {
                    _groupedCollectionChangedHelper = new CollectionChangedHelper(this, this);
                }

                return _groupedCollectionChangedHelper;
            }
        }

        #endregion INotifyGroupedCollectionChanged Members

        /// <summary>
        /// Mise à jour des propriétés dépendantes
        /// </summary>
        /// <param name="e"></param>
        private void AfterViewCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            InvalidateInnerFastCollectionView(e);
            UpdateSelectedItems(e);
            NotifyPropertiesCount(e);
            UpdateFilteredCount(e);
            RaisePropertyChanged(ListViewBase<TEntityView>.ItemProperty);
        }

        private void NotifyPropertiesCount(NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged("Count");

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // IsEmpty changes only when an Add fills an empty list, for example Count 1 after
                // adding 1, or a Remove leaves it empty; a Reset always raises it.
                if (Count - e.NewItems.Count == 0)
                {
                    RaisePropertyChanged("IsEmpty");
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (Count == 0)
                {
                    RaisePropertyChanged("IsEmpty");
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                RaisePropertyChanged("IsEmpty");
            }
        }

        /// <summary>
        /// Removed items are deselected and taken out of the selection. After a Reset, selected
        /// items the view no longer shows, for example because they are filtered out, are dropped
        /// the same way.
        /// </summary>
        private void UpdateSelectedItems(NotifyCollectionChangedEventArgs e)
        {
            if (_selectedItems != null)
            {
                if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (object item in e.OldItems)
                    {
                        var selectableObject = item as ISelectableObject;
                        if (selectableObject != null)
                        {
                            selectableObject.IsSelected = false;
                        }

                        if (item is TEntityView)
                        {
                            _selectedItems.Remove((TEntityView)item);
                        }
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    var selectedItemsToRemove = new List<object>();
                    foreach (var selectedItem in _selectedItems)
                    {
                        // The snapshot was dropped just before this call, so Contains reads the
                        // view as rebuilt by the Reset.
                        if (!InnerFastCollectionView.Contains(selectedItem))
                        {
                            selectedItemsToRemove.Add(selectedItem);
                        }
                    }

                    foreach (object item in selectedItemsToRemove)
                    {
                        var selectableObject = item as ISelectableObject;
                        if (selectableObject != null)
                        {
                            selectableObject.IsSelected = false;
                        }
                        _selectedItems.Remove((TEntityView)item);
                    }
                }
            }
        }

        private void UpdateFilteredCount(NotifyCollectionChangedEventArgs e)
        {
            int filteredCountInc = 0;
            // Placeholder adds and removes do not count as rows. NewItems and OldItems are only
            // read for their own action.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems[0] != CollectionView.NewItemPlaceholder)
            {
                filteredCountInc = e.NewItems.Count;
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems[0] != CollectionView.NewItemPlaceholder)
            {
                filteredCountInc = -e.OldItems.Count;
            }

            if (filteredCountInc != 0)
            {
                RaisePropertyFilteredCount();
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                RaisePropertyFilteredCount();
            }
        }

        #region ICollectionViewWrapper Members

        /// <summary>
        /// Null when the view's current entry is the placeholder or nothing is current.
        /// </summary>
        [NotifyPropertyChangedOptions(false)]
        public TEntityView CurrentItem
        {
            get
            {
                if (this.InnerCollectionView.CurrentItem is TEntityView)
                {
                    return (TEntityView)this.InnerCollectionView.CurrentItem;
                }

                return default(TEntityView);
            }
        }

        IEntityViewBase IListViewInternal.CurrentItem
        {
            get
            {
                return (IEntityViewBase)CurrentItem;
            }
        }

        [NotifyPropertyChangedOptions(false)]
        public int CurrentPosition
        {
            get
            {
                return InnerCollectionView.CurrentPosition;
            }
        }

        [NotifyPropertyChangedOptions(false)]
        public int VisualCurrentPosition
        {
            get
            {
                // One-based position for display; 0 when nothing is current or the placeholder is
                // current. Position 0 shows 1; with 3 rows and the placeholder at position 3, it
                // shows 0.
                if (this.CurrentPosition >= 0 && this.CurrentPosition < this.FilteredCount)
                {
                    return this.CurrentPosition + 1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Stale view edits are closed, then a DeferRefresh token is pushed; the matching
        /// EnableRefreshInternal disposes it, and the view rebuilds then.
        /// </summary>
        internal sealed override void DisableRefreshInternal()
        {
            if (InnerCollectionView != null)
            {
                this.CheckStateModifiyngCollectionView();

                if (this._deferRefreshs == null)
                {
                    this._deferRefreshs = new Stack<IDisposable>();
                }

                _deferRefreshs.Push(InnerCollectionView.DeferRefresh());
            }

            base.DisableRefreshInternal();
        }

        /// <summary>
        /// Pops the most recent token, so nested disable and enable calls unwind in order.
        /// </summary>
        internal sealed override void EnableRefreshInternal()
        {
            if (InnerCollectionView != null)
            {
                if (_deferRefreshs != null)
                {
                    IDisposable refresh = _deferRefreshs.Pop();
                    refresh.Dispose();
                }
            }

            base.EnableRefreshInternal();
        }

        /// <summary>
        /// Cas général de l'état de modification de la view est en fait un AddNew ou un EditItem : Un CommitNew ou CommitEdit vont etre déclenchés,
        /// et une notification vers les autres en 'Reset' sera donc effectuée (coûteux). Cette initialisation de l'état va permettre de courcircuiter et
        /// ainsi performer l'ensemble des operations.
        /// </summary>
        private void CheckStateModifiyngCollectionView()
        {
            if (this._view != null && !CreatingView && !CollectionViewHelper.GetIsRefreshDeferred(InnerListCollectionView))
            {
                IEditableCollectionView innerListView = this.InnerCollectionView as IEditableCollectionView;
                if (innerListView.IsEditingItem)
                {
                    var item = innerListView.CurrentEditItem as IUpdatableObject;
                    if (item == null || !((Lanlavik.Data.IEditableObject)item).IsEditing)
                    {
                        if (_isCancelingEditObject != null)
                        {
                            innerListView.CommitEdit();
                        }
                        else
                        {
                            innerListView.CancelEdit();
                        }
                    }
                }
                else if (innerListView.IsAddingNew)
                {
                    var item = innerListView.CurrentAddItem as IUpdatableObject;
                    if (item == null || !((Lanlavik.Data.IEditableObject)item).IsEditing)
                    {
                        if (_isCancelingEditObject != null || (item != null && item.IsAdded))
                        {
                            innerListView.CommitNew();
                        }
                        else
                        {
                            innerListView.CancelNew();
                        }
                    }
                }
            }
        }

        public ObservableCollection<GroupDescription> GroupDescriptions
        {
            get
            {
                return this.InnerCollectionView.GroupDescriptions;
            }
        }

        public ReadOnlyObservableCollection<Object> Groups
        {
            get
            {
                return this.InnerCollectionView.Groups;
            }
        }

        public bool IsEmpty
        {
            get
            {
                bool isEmpty = InnerListCollectionView.IsEmpty;
                // A view holding only the placeholder counts as empty.
                if (!isEmpty && ((CollectionView)InnerListCollectionView).Count == 1)
                {
                    isEmpty = InnerListCollectionView.Contains(CollectionView.NewItemPlaceholder);
                }

                return isEmpty;
            }
        }

        public bool IsCurrentAfterLast
        {
            get
            {
                return this.InnerCollectionView.IsCurrentAfterLast;
            }
        }

        public bool IsCurrentBeforeFirst
        {
            get
            {
                return this.InnerCollectionView.IsCurrentBeforeFirst;
            }
        }

        /// <summary>
        /// Utiliser pour DatagridRowSelector pour la gestion des selected
        /// </summary>
        private ListSelectionState _selectionState;

        public ListSelectionState SelectionState
        {
            get
            {
                return _selectionState;
            }
            private set
            {
                if (_selectionState != value)
                {
                    _selectionState = value;
                    RaisePropertyChanged("SelectionState");
                }
            }
        }

        /// <summary>
        /// Maps the fast set's size to None, Single or Multiple; the setter raises SelectionState
        /// only when the value changes.
        /// </summary>
        private void UpdateSelectionState()
        {
            if (SelectedItemsFastInternal.Count == 0)
            {
                SelectionState = ListSelectionState.None;
            }
            else if (SelectedItemsFastInternal.Count == 1)
            {
                SelectionState = ListSelectionState.Single;
            }
            else
            {
                SelectionState = ListSelectionState.Multiple;
            }
        }

        public bool MoveCurrentTo(TEntityView item)
        {
            return InnerCollectionView.MoveCurrentTo(item);
        }

        /// <summary>
        /// Overridable hook used wherever the list falls back to its first row after an add, a
        /// refresh or a position restore.
        /// </summary>
        protected virtual bool MoveCurrentToFirstProtected()
        {
            return MoveCurrentToFirst();
        }

        public bool MoveCurrentToFirst()
        {
            return InnerCollectionView.MoveCurrentToFirst();
        }

        public bool MoveCurrentToLast()
        {
            return InnerCollectionView.MoveCurrentToLast();
        }

        public bool MoveCurrentToNext()
        {
            return InnerCollectionView.MoveCurrentToNext();
        }

        public bool MoveCurrentToPrevious()
        {
            return InnerCollectionView.MoveCurrentToPrevious();
        }

        public bool MoveCurrentToPosition(int position)
        {
            return InnerCollectionView.MoveCurrentToPosition(position);
        }
        #endregion

        [NotifyPropertyChangedOptions(false)]
        public override sealed bool IsDeferredRefresh
        {
            get
            {
                // The view's deferred state comes down from parent lists, so either it or the base
                // state counts.
                if (_view != null)
                {
                    // Property propagée des parents
                    if (CollectionViewHelper.GetIsRefreshDeferred(InnerListCollectionView))
                    {
                        return true;
                    }
                }

                return base.IsDeferredRefresh;
            }
        }

        public void Refresh()
        {
            // Runs only when the view exists and no Refresh or deferred refresh is in progress.
            if (_view != null && !InRefresh && !IsDeferredRefresh) // InRefresh is true : we are already refreshing
            {
                InRefresh = true;

                Lanlavik.Windows.Data.Internal.TraceData.Refresh_Begin(this);
                var h_RefreshBegins = _refreshBegins;
                if (h_RefreshBegins != null)
                {
                    var result = new EventArgs();
                    _refreshBegins(this, result);
                }
                try
                {
                    CheckStateModifiyngCollectionView();

                    TEntityView oldCurrentItem = this.CurrentItem;
                    // A selected current item is remembered so its selection can be put back after
                    // the refresh.
                    ISelectableObject oldCurrentItemIsSelected = this.CurrentItem != null && ((ISelectableObject)(object)this.CurrentItem).IsSelected ? (ISelectableObject)(object)this.CurrentItem : null;

                    // The Reset comes first, so ghosts are searched and selection rebuilt against
                    // the refreshed view.
                    OnCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    SynchronizeWithEntityList();

                    // Lists whose descriptor loads values when visible keep their selection across
                    // refreshes.
                    if (this.ListPropertyDescriptor == null || !this.ListPropertyDescriptor.IsLoadingValueOnVisible)
                    {
                        if (SelectedItemsInternal.Count > 0 && !BlockSelectionClearInRefresh)
                        {
                            // The old selection is only put back when its item is still shown; the
                            // CurrentChanged notification is suppressed meanwhile.
                            bool restoreSelectionOnCurrentItem = oldCurrentItemIsSelected != null && InnerFastCollectionView.Contains(oldCurrentItemIsSelected);
                            if (restoreSelectionOnCurrentItem)
                            {
                                _isNotifyCurrentChangedAutorized = false;
                            }

                            try
                            {
                                UnselectAll();
                            }
                            finally
                            {
                                // The pending selection change is raised in one go, even when
                                // UnselectAll throws.
                                SelectedItemsInternalChangedHelper.LaunchCollectionChangedEvent();

                                if (restoreSelectionOnCurrentItem)
                                {
                                    _isNotifyCurrentChangedAutorized = true;
                                }
                            }

                            // Rétablissement de la sélection
                            if (restoreSelectionOnCurrentItem)
                            {
                                MoveCurrentTo((TEntityView)oldCurrentItemIsSelected);
                            }
                            else
                            {
                                this.MoveCurrentToFirstProtected();
                            }
                        }
                    }

                    RaisePropertyFilteredCount();
                    RaisePropertyChanged(ListViewBase<TEntityView>.ItemProperty);

                    if (oldCurrentItemIsSelected != null && InnerFastCollectionView.Contains(oldCurrentItemIsSelected))
                    {
                        oldCurrentItemIsSelected.IsSelected = true;
                    }

                    // Raise Properties manuelement car contexte ListView (pas d'entity)
                    if (oldCurrentItem != null && oldCurrentItem.Equals(CurrentItem))
                    {
                        ForceRaisePropertiesChangedOfCurrentItem();
                    }
                    else
                    {
                        RaisePropertiesForOwnerDependOn();
                    }

                    // Refresh des totalizers
                    if (HasDataTotal && DataTotal.TotalLines.Count > 0)
                    {
                        // Totals are rebuilt later at Render priority, after the view has settled.
                        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render, (Action)(() =>
                        {
                            InitTotals();
                        }));
                    }
                }
                finally
                {
                    Lanlavik.Windows.Data.Internal.TraceData.Refresh_End(this);
                    this.InRefresh = false;
                }
            }
        }

        /// <summary>
        /// A refresh requested in depth is always run shallow here.
        /// </summary>
        protected override void Refresh(bool inDepth)
        {
            base.Refresh(false);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override void RefreshInternal()
        {
            base.RefreshInternal();
            this.Refresh();
        }

        /// <summary>
        /// Exception to reserve ForceRaisePropertiesChangedOfCurrentItem() in protected Refresh and RefreshInternal
        /// </summary>
        protected override bool CanRaiseProperty
        {
            get
            {
                if (_canRaiseProperty > 0)
                {
                    // ForceRaisePropertiesChangedOfCurrentItem()
                    return true;
                }
                else
                {
                    return base.CanRaiseProperty;
                }
            }
        }

        public SortDescriptionCollection SortDescriptions
        {
            get
            {
                return InnerCollectionView.SortDescriptions;
            }
        }

        public bool CanDeferredIndexing
        {
            get
            {
                return InnerListCollectionView.CanDeferredIndexing;
            }
            // Assigning marks the value as explicit, so the descriptor's default is no longer
            // copied in.
            set
            {
                InnerListCollectionView.CanDeferredIndexing = value;
                _isCanDeferredIndexingPropertyFilled = true;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool CanClearCancelEdit
        {
            get
            {
                // A list with added, modified or removed items can also have its cancelled edit
                // cleared.
                return base.CanClearCancelEdit || this.IsModified;
            }
        }

        #region Filtered Collection View

        [NotifyPropertyChangedOptions(false)]
        public int FilteredCount
        {
            get
            {
                int filteredCount = InnerListCollectionView.Count;
                // The placeholder is not counted: 4 rows plus the placeholder give Count 5 and
                // FilteredCount 4.
                if (InnerListCollectionView.NewItemPlaceholderPosition != NewItemPlaceholderPosition.None)
                {
                    filteredCount--;
                }
                return filteredCount;
            }
        }

        /// <summary>
        /// plus rapide que this[index]
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TEntityView GetItemView(int index)
        {
            if (_view != null)
            {
                return (TEntityView)InnerListCollectionView.GetItemAt(index);
            }

            return this[index];
        }

        /// <summary>
        /// Liste basée sur la collection filtrée
        /// </summary>
        public IEnumerable<TEntityView> GetFilteredCollection()
        {
            // Only entities are yielded; the placeholder is skipped.
            foreach (var item in InnerListCollectionView)
            {
                if (item is TEntityView)
                {
                    yield return (TEntityView)item;
                }
            }
        }

        /// <summary>
        /// Usage interne de l'itération
        /// </summary>
        private void RaisePropertyFilteredCount()
        {
            RaisePropertyChanged("FilteredCount");
        }

        #endregion

        #region Filtered

        /// <summary>
        /// The predicate is built once, so each filter update assigns the same delegate.
        /// </summary>
        private Predicate<object> _filterCollectionView;

        public bool Filtered
        {
            get
            {
                // False when the view does not exist or cannot filter, whatever _filtered holds.
                return _view != null && _view.CanFilter && _filtered;
            }
            set
            {
                if (_filtered != value)
                {
                    _filtered = value;
                    UpdateFilterOnCollectionView();
                }
            }
        }

        private bool _filtered = true;

        /// <summary>
        /// Items pass when the descriptor's preview filter, the column filter and the visibility
        /// filter all accept them; an item still being added skips the descriptor filter. Without a
        /// descriptor, only the other two filters apply.
        /// </summary>
        private bool ListView_Filter(object item)
        {
            bool isAdded = ListPropertyDescriptor == null;
            if (ListPropertyDescriptor != null)
            {
                #region ListPropertyDescriptor.Filter

                if (Filtered)
                {
                    var childView = item as IUpdatableObject;
                    if (childView != null && childView.IsAdding)
                    {
                        isAdded = true;
                    }
                    else
                    {
                        isAdded = GetItemsSourceFilter()(item);
                    }
                }
                #endregion ListPropertyDescriptor.Filter
            }
            if (isAdded)
            {
                if (_columnFilter != null)
                {
                    isAdded = _columnFilter(item);
                }
            }
            if (isAdded)
            {
                if (_visibilityFilter != null)
                {
                    isAdded = _visibilityFilter(item);
                }
            }
            return isAdded;
        }

        /// <summary>
        /// Assigns or removes the filter, which refreshes the view. A ListCollectionView refuses a
        /// new Filter during AddNew or EditItem, so stale transactions are closed first.
        /// </summary>
        internal void UpdateFilterOnCollectionView()
        {
            if (InnerCollectionView != null)
            {
                if (_filtered)
                {
                    if (_filterCollectionView == null)
                    {
                        _filterCollectionView = ListView_Filter;
                    }

                    CheckStateModifiyngCollectionView();
                    _view.Filter = _filterCollectionView;
                }
                else
                {
                    _view.Filter = null;
                }

                RaisePropertyFilteredCount();
            }
        }

        #endregion Filtered

        /// <summary>
        /// Tests the item against the view's current filter without changing the view.
        /// </summary>
        public bool PassesFilter(TEntityView item)
        {
            return ((CollectionView)InnerListCollectionView).PassesFilter(item);
        }

        #region View Events

        internal event CurrentChangingEventHandler PreviewCurrentItemChangeInternal;

        /// <summary>
        /// Decides whether the current row may change. Unless a cancel is running, the focused
        /// control's value is pushed, then the preview handlers run. When the row being left
        /// belongs to this list, a modified row is validated and ended; errors, or warnings on a
        /// row that was not validated before, refuse the move. An unmodified row with errors
        /// refuses it too.
        /// </summary>
        private void _view_CurrentChanging(object sender, CurrentChangingEventArgs e)
        {
            if (!_inCurrentChanging && !e.Cancel)
            {
                _inCurrentChanging = true;
                try
                {
                    ICollectionView view = sender as ICollectionView;
                    EditableAdapterBase editableObject = view.CurrentItem as EditableAdapterBase;
                    if (e.IsCancelable && editableObject != null)
                    {
                        if (!IsCancelingEdit)
                        {
                            // A failed push from the focused control keeps the current row.
                            if (!BindingHelper.UpdateSourceFromFocusedElement(editableObject))
                            {
                                e.Cancel = true;
                                return;
                            }
                        }

                        ExtendedListCollectionView list = (ExtendedListCollectionView)InnerCollectionView;

                        // PreviewCurrentItemChange
                        if (!IsCancelingEdit)
                        {
                            if (PreviewCurrentItemChangeInternal != null)
                            {
                                PreviewCurrentItemChangeInternal(this, e);
                            }
                            // The preview is only asked outside the view's own current-change
                            // check.
                            if (!e.Cancel && !list.InOKToChangeCurrent)
                            {
                                e.Cancel = !OnPreviewCurrentItemChange();
                            }
                        }

                        IViewBaseInternal view2 = editableObject as IViewBaseInternal;
                        if (!e.Cancel
                            && this.Equals(editableObject.Owner)
                            && !editableObject.Equals(this._isCancelingEditObject)
                            && !this.IsCancelingEdit
                            )
                        {
                            // Test des propriétés en base de données
                            if (editableObject.IsModifying)
                            {
                                // Valeur initiale d'état de validation
                                bool wasValidated = editableObject.IsValidated;

                                // Exécute le contrôle sur l'objet que si achangé
                                bool isValidated = editableObject.Validate(CultureInfo.CurrentCulture);
                                if (isValidated)
                                {
                                    // Dans tous les cas, les erreurs ne laissent pas changer de ligne
                                    if (view2.HasViolation(BusinessViolationLevel.Error)
                                                || view2.HasPropertiesViolation(BusinessViolationLevel.Error))
                                    {
                                        e.Cancel = true;
                                        return;
                                    }

                                    // Si la ligne n'était pas dévalidé, n'autorise pas le changement de ligne avec des alertes.
                                    if (!wasValidated && (view2.HasPropertiesViolation(BusinessViolationLevel.Warning) || view2.HasViolation(BusinessViolationLevel.Warning)))
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                }

                                if (!isValidated)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // EndEdit runs through ShowExceptionOnAction; a failure refuses
                                // the move.
                                if (!list.InOKToChangeCurrent)
                                {
                                    e.Cancel = !UIModuleManager.ShowExceptionOnAction(() =>
                                    {
                                        editableObject.EndEdit();
                                        return true;
                                    });
                                }
                            }
                            else
                            {
                                // With CanNavigateOnError set, a row that is not editing may be
                                // left despite its errors.
                                if (!CanNavigateOnError || editableObject.IsEditing)
                                {
                                    // Test des propriétés de la ligne de données précédementes (EditState = EditCanceling)
                                    if (view2.HasViolation(BusinessViolationLevel.Error) || view2.HasPropertiesViolation(BusinessViolationLevel.Error))
                                    {
                                        e.Cancel = true;

                                        // Validation
                                        (view2).DisplayViolationNotManagedVisually();
                                        return;
                                    }
                                }

                                // Leaving an unmodified row cancels its edit, unless an AddRange
                                // with more than one pending item is running.
                                if (!list.InOKToChangeCurrent && _addRangeEntityWithValidateInTheEnd <= 1)
                                {
                                    editableObject.CancelEdit();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The outcome is kept for IsNotifyCurrentChangedAutorized; the re-entry guard
                    // is released even on an early return.
                    this._currentChangingPassed = !e.Cancel;
                    _inCurrentChanging = false;
                }
            }
        }

        public bool CanNavigateOnError
        {
            get
            {
                return _canNavigateOnError;
            }
            set
            {
                _canNavigateOnError = value;
            }
        }

        /// <summary>
        /// The placeholder maps to null. Notifications go out only when the entity differs from the
        /// last one announced and IsNotifyCurrentChangedAutorized agrees; the raw current item is
        /// recorded in every case.
        /// </summary>
        private void _view_CurrentChanged(object sender, EventArgs e)
        {
            object item = this.InnerCollectionView.CurrentItem is TEntityView ? (TEntityView)this.InnerCollectionView.CurrentItem : default(TEntityView);
            try
            {
                if (!(item == this._lastRealCurrentItemInternal) && IsNotifyCurrentChangedAutorized)
                {
                    this.CheckStateModifiyngCollectionView();
                    this.RaisePropertyChanged("CurrentItem");
                    this.RaisePropertyChanged("CurrentPosition");
                    this.RaisePropertyChanged("VisualCurrentPosition");
                    this.OnCurrentItemChange();
                    this._lastRealCurrentItemInternal = item;
                }
            }
            finally
            {
                this._currentChangingPassed = false;
                this._lastCurrentItemInternal = this.InnerCollectionView.CurrentItem;
            }
        }

        private bool IsNotifyCurrentChangedAutorized
        {
            get
            {
                // Decides whether a current change is real. During a removal, a temporary null or
                // placeholder current is ignored while rows remain. For example, 5 view entries
                // minus the placeholder minus 1 entity being removed leaves 3, so the change is
                // ignored. A move that skipped CurrentChanging only counts when raised from within
                // a changing pass that began on the placeholder with a preview subscriber present.
                bool notifyCurrentChanged = _isNotifyCurrentChangedAutorized;

                if (notifyCurrentChanged)
                {
                    if (_currentChangingPassed)
                    {
                        var newItem = InnerListCollectionView.CurrentItem;
                        if (IsRemovingItem)
                        {
                            // Le CurrentItem va passer à null pour déclancher le CurrentItem.Remove. L'item actuel passe à null pendant la séquence
                            // mais cela ne correspond pas à une suppression et reste un item logique de remove
                            int equivalentListCount = InnerListCollectionView.Count;
                            if (InnerListCollectionView.CanAddNew)
                            {
                                equivalentListCount--;
                            }

                            if (RemovingEntities != null)
                            {
                                equivalentListCount -= RemovingEntities.Count;
                            }

                            if (equivalentListCount > 0)
                            {
                                if (newItem == null || newItem == CollectionView.NewItemPlaceholder)
                                {
                                    notifyCurrentChanged = false;
                                }
                            }
                        }
                        else if (_isCancelingEditObject != null && newItem == null)
                        {
                            var reference = _isCancelingEditObject as IUpdatableObject;
                            // An item being added that is cancelled leaves no current row for a
                            // moment, which is not announced.
                            if (reference != null && reference.IsAdding)
                            {
                                notifyCurrentChanged = false;
                            }
                        }
                    }
                    else
                    {
                        if (!(_inCurrentChanging && PreviewCurrentItemChangeInternal != null && _lastCurrentItemInternal == CollectionView.NewItemPlaceholder))
                        {
                            notifyCurrentChanged = false;
                        }
                    }
                }

                return notifyCurrentChanged;
            }
        }

        event EventHandler<ListViewGroupModifiedEventArgs> IListViewInternal.ListViewGroupModified
        {
            add
            {
                ListViewGroupModified += value;
            }
            remove
            {
                ListViewGroupModified -= value;
            }
        }

        private event EventHandler<ListViewGroupModifiedEventArgs> ListViewGroupModified;

        /// <summary>
        /// Reports that an item's group changed.
        /// </summary>
        internal void OnListViewGroupModified(CollectionViewGroup collectionViewGroup, object item)
        {
            if (ListViewGroupModified != null)
            {
                var e = new ListViewGroupModifiedEventArgs(collectionViewGroup, item);
                this.ListViewGroupModified(this, e);
            }
        }

        /// <summary>
        /// Reports that the group's total under totalKey changed, for the selected items when
        /// forSelectedItems is set.
        /// </summary>
        internal void OnListViewGroupModified(CollectionViewGroup collectionViewGroup, string totalKey, bool forSelectedItems = false)
        {
            if (ListViewGroupModified != null)
            {
                var e = new ListViewGroupModifiedEventArgs(collectionViewGroup, totalKey, forSelectedItems);
                this.ListViewGroupModified(this, e);
            }
        }

        internal event EventHandler<PreviewCurrentItemChangeEventArgs<TEntityView>> PreviewCurrentItemChange
        {
            add
            {
                _previewCurrentItemChange += value;
            }
            remove
            {
                _previewCurrentItemChange -= value;
            }
        }

        /// <summary>
        /// Local subscribers run first; the descriptor is asked only if none handled the event.
        /// Returns true when the move may go on.
        /// </summary>
        private bool OnPreviewCurrentItemChange()
        {
            var e = new PreviewCurrentItemChangeEventArgs<TEntityView>(this.ListPropertyDescriptor, this);

            if (_previewCurrentItemChange != null)
            {
                _previewCurrentItemChange(this, e);
            }

            if (!e.Handled)
            {
                this.ListPropertyDescriptor.OnPreviewCurrentItemChange(this, e);
            }

            return !e.Handled;
        }

        internal event EventHandler<CurrentItemChangeEventArgs<TEntityView>> CurrentItemChange
        {
            add
            {
                _currentItemChange += value;
            }
            remove
            {
                _currentItemChange -= value;
            }
        }

        private void OnCurrentItemChange()
        {
            // The previous item comes from _lastRealCurrentItemInternal, which
            // _view_CurrentChanged updates only after this call.
            TEntityView previousCurrentItem = _lastRealCurrentItemInternal is TEntityView ? (TEntityView)_lastRealCurrentItemInternal : default(TEntityView);
            var e = ListPropertyDescriptor != null ? new CurrentItemChangeEventArgs<TEntityView>(this.ListPropertyDescriptor, this, previousCurrentItem) : new CurrentItemChangeEventArgs<TEntityView>(null, this, previousCurrentItem);

            if (ListPropertyDescriptor != null)
            {
                this.ListPropertyDescriptor.OnCurrentItemChange(this, e);
            }

            if (_currentItemChange != null)
            {
                _currentItemChange(this, e);
            }
        }

        #endregion View Events

        public void SetValues(object listOfEntities, bool isDeepCopy)
        {
            SetValuesInternal(listOfEntities, isDeepCopy);
        }

        /// <summary>
        /// Matches entities by EntityKey. Existing ones whose key comes in again take the new
        /// values, the others are removed, and the rest of the input is added through
        /// AddRangeEntity. Keys {1, 2} in the list and {2, 3} incoming update 2, remove 1 and add
        /// 3. Events stay disabled throughout, and the method returns false.
        /// </summary>
        internal override bool SetValuesInternal(object entities, bool isDeepCopy)
        {
            base.DisableCanInvokeEvents();
            try
            {
                // NOTA : en attendant de pouvoir gérer les FK par entité, on ne gère que la collection
                IList listEntity = new List<object>();
                // Copied into a list so matched entities can be struck out as they are used.
                foreach (var item in (IEnumerable)entities)
                {
                    listEntity.Add(item);
                }

                IList listToRemove = new List<object>();

                foreach (var entity in this.Entity)
                {
                    var editableAdapterBase = base.AdapterFactory.GetAdapter(entity, this) as EditableAdapterBase;

                    // NOTA : le clone peut devenir null si entity n'est pas contenue dans entityCollection (équivalent à ne pas être dans le dbContext)
                    object entityClonedByEntityKey = FindEntityClonedByEntityKey(listEntity, EntityKey.GetKey(entity));
                    bool contains = entityClonedByEntityKey != null;
                    if (contains)
                    {
                        editableAdapterBase.SetValuesInternal(entityClonedByEntityKey, isDeepCopy);
                        listEntity.Remove(entityClonedByEntityKey);
                    }
                    else
                    {
                        // Suppression de l'objet
                        listToRemove.Add(editableAdapterBase);
                    }
                }

                // Suppression de l'objet
                foreach (var item in listToRemove)
                {
                    this.Remove(item);
                }

                this.AddRangeEntity(listEntity);
                return false;
            }
            finally
            {
                base.EnableCanInvokeEvents();
            }
        }

        /// <summary>
        /// Linear search returning the first entity with an equal key, or null.
        /// </summary>
        private static object FindEntityClonedByEntityKey(IList entities, object entityKey)
        {
            foreach (var item in entities)
            {
                if (entityKey.Equals(EntityKey.GetKey(item)))
                {
                    return item;
                }
            }
            return null;
        }

        public bool IsModified
        {
            get
            {
                if (ListPropertyDescriptor != null)
                {
                    // Any modified, added or removed item reported by the descriptor counts.
                    if (ListPropertyDescriptor.GetModifiedItems(this).Count > 0 || ListPropertyDescriptor.GetAddedItems(this).Count > 0 || ListPropertyDescriptor.GetRemovedItems(this).Count > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #region IFilteredColumnSource Members

        private Predicate<object> GetItemsSourceFilter()
        {
            // Builds a fresh delegate that asks the descriptor's preview filter for each item.
            return (Object item) =>
            {
                var e = new PreviewFilterEventArgs<TEntityView>(this, item);
                _listPropertyDescriptor.OnPreviewFilter(this, e);
                return e.Accept;
            };
        }

        Predicate<object> IFilteredColumnSource.ItemsSourceFilter
        {
            get
            {
                return GetItemsSourceFilter();
            }
        }

        private Predicate<object> _columnFilter = null;
        Predicate<object> IFilteredColumnSource.ColumnFilter
        {
            get
            {
                return _columnFilter;
            }
            set
            {
                _columnFilter = value;
            }
        }

        void IFilteredColumnSource.Refresh()
        {
            // The pending edit is ended before the filter is applied, so the refresh runs on
            // committed values.
            base.EndEdit();
            Refresh();
        }

        event EventHandler<EventArgs> IFilteredColumnSource.RefreshBegins
        {
            add
            {
                _refreshBegins += value;
            }
            remove
            {
                _refreshBegins -= value;
            }
        }

        #endregion IFilteredColumnSource Members

        #region IVisibleItemPathSource Members

        private Predicate<object> _visibilityFilter = null;
        Predicate<object> IVisibleItemPathSource.VisibilityFilter
        {
            get
            {
                return _visibilityFilter;
            }
            set
            {
                _visibilityFilter = value;
            }
        }

        void IVisibleItemPathSource.Refresh()
        {
            base.EndEdit();
            Refresh();
        }

        #endregion IVisibleItemPathSource Members

        #region override behavior

        /// <summary>
        /// Permet de ne pas déclencher le PP pour les propriétés simples qui dépendent des namespaces
        ///     (a transmuter en attribut)
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected override bool BeforeRaisePropertyChanged(string propertyName)
        {
            // Names without a dot raise the counter during the base call, so CanRaiseProperty
            // reports true.
            bool isSimpleProperty = !propertyName.Contains('.');
            if (isSimpleProperty)
            {
                // Restriction à l'appel de RaisePropertyDependOnViaViewRemplacement
                _canRaiseProperty++;
            }

            try
            {
                return base.BeforeRaisePropertyChanged(propertyName);
            }
            finally
            {
                if (isSimpleProperty)
                {
                    _canRaiseProperty--;
                }
            }
        }

        protected sealed override void RaiseDependOn(string propertyName)
        {
            // Once created and outside view creation, the change is also sent to the owner: the
            // item property maps to the owner's own property name, and any other to
            // "OwnerPropertyName.propertyName".
            base.RaiseDependOn(propertyName);

            if (IsCreated && !CreatingView)
            {
                if (Owner != null && OwnerPropertyName != null)
                {
                    if (String.Equals(propertyName, ListViewBase<TEntityView>.ItemProperty, StringComparison.Ordinal))
                    {
                        Owner.RaiseDependOnProperties(this, this, OwnerPropertyName);
                    }
                    else
                    {
                        Owner.RaiseDependOnProperties(this, this, OwnerPropertyName + '.' + propertyName);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards an item's change to the owner twice, marked with a current-item path when it
        /// concerns the current row or a refresh, and with an any-item path in every case.
        /// propertyName must contain the separator; String.Insert throws for an index of -1.
        /// </summary>
        internal sealed override void RaiseDependOnProperties(object sender, object child, string propertyName)
        {
            if (Owner != null && IsCreated && !CreatingView)
            {
                int i = propertyName.IndexOf(_propertySeparator);
                if (_view != null && (InRefresh
                    || (!CollectionViewHelper.GetIsRefreshDeferred(InnerListCollectionView) && child.Equals(CurrentItem))))
                {
                    // With "Lines.Amount", the marker is inserted at index 5, just before
                    // ".Amount".
                    string dependOnCurrentItemPath = propertyName.Insert(i, ListViewBase.DependOnCurrentItem);
                    Owner.RaiseDependOnProperties(sender, child, dependOnCurrentItemPath);
                }
                else
                {
                    // A change on a row being added, not current, is held back until that row's
                    // edit ends.
                    if (AddingState == ListViewAddState.Add)
                    {
                        // NE DEV AUCUNE NOTIFICATION A L'OWNER - Les notifications se feront au moment du END EDIT
                        DeferRaisePropertyDuringAdding(sender, child, propertyName, i);
                    }
                }

                string dependOnAnyItemsPath = propertyName.Insert(i, ListViewBase.DependOnAnyItems);
                Owner.RaiseDependOnProperties(sender, child, dependOnAnyItemsPath);
            }
        }

        /// <summary>
        /// Retient, pendant un ajout, la notification à l'owner de l'élément courant ; elle est émise à la fin de l'édition de l'élément
        /// </summary>
        private void DeferRaisePropertyDuringAdding(object sender, object child, string propertyName, int separatorIndex)
        {
            // Tuples compare by value, so the same notification is kept once.
            string dependOnCurrentItemPath = propertyName.Insert(separatorIndex, ListViewBase.DependOnCurrentItem);
            if (_deferredRaisePropertiesDuringAdding == null)
            {
                _deferredRaisePropertiesDuringAdding = new List<Tuple<object, object, string>>();
            }

            var deferred = Tuple.Create(sender, child, dependOnCurrentItemPath);
            if (!_deferredRaisePropertiesDuringAdding.Contains(deferred))
            {
                _deferredRaisePropertiesDuringAdding.Add(deferred);
            }
        }

        /// <summary>
        /// Emet (ou oublie, si l'édition est annulée) les notifications retenues pendant l'ajout de l'élément donné
        /// </summary>
        private void RaiseDeferredPropertiesDuringAdding(object child, bool raise)
        {
            // Takes this child's held notifications out of the list; an empty list is released.
            // They are raised only when the edit ended normally and an owner exists, and dropped
            // on cancel.
            if (_deferredRaisePropertiesDuringAdding == null)
            {
                return;
            }

            var deferredList = _deferredRaisePropertiesDuringAdding.Where(deferred => object.Equals(deferred.Item2, child)).ToList();
            foreach (var deferred in deferredList)
            {
                _deferredRaisePropertiesDuringAdding.Remove(deferred);
            }

            if (_deferredRaisePropertiesDuringAdding.Count == 0)
            {
                _deferredRaisePropertiesDuringAdding = null;
            }

            if (raise && Owner != null)
            {
                foreach (var deferred in deferredList)
                {
                    Owner.RaiseDependOnProperties(deferred.Item1, deferred.Item2, deferred.Item3);
                }
            }
        }

        /// <summary>
        /// True whenever totals exist, so item path changes reach the totals manager.
        /// </summary>
        internal override bool CanAfterRaisePropertyChangedWithPath
        {
            get
            {
                if (this._dataTotalOnListViewManager != null && DataTotalsManager.HasDataTotal)
                {
                    return true;
                }

                return base.CanAfterRaisePropertyChangedWithPath;
            }
        }

        /// <summary>
        /// Notifications coming from other senders are passed up to the owner with current-item and
        /// any-item paths, and the totals are told of the item change. The base call then runs in
        /// every case.
        /// </summary>
        internal override void AfterRaisePropertyChangedWithPath(object sender, object child, string propertyPath)
        {
            if (propertyPath == null)
            {
                throw new System.ArgumentNullException("propertyPath");
            }
            if (child == null)
            {
                throw new System.ArgumentNullException("child");
            }

            if (!object.Equals(sender, this))
            {
                if (this.Owner != null && this.IsCreated && (CreatingView == false))
                {
                    int i = propertyPath.IndexOf('.');
                    if (this._view != null && (this.InRefresh || (!CollectionViewHelper.GetIsRefreshDeferred(InnerListCollectionView) && child.Equals(CurrentItem))))
                    {
                        string dependOnCurrentItemPath = propertyPath.Insert(i, ListViewBase.DependOnCurrentItem);
                        this.Owner.AfterRaisePropertyChangedWithPath(sender, this, dependOnCurrentItemPath);
                    }
                    string dependOnAnyItemsPath = propertyPath.Insert(i, ListViewBase.DependOnAnyItems);
                    this.Owner.AfterRaisePropertyChangedWithPath(sender, this, dependOnAnyItemsPath);

                    this.DataTotalsManager.OnListViewChildPropertyModified(child, sender, propertyPath);
                }
            }

            base.AfterRaisePropertyChangedWithPath(sender, child, propertyPath);
        }

        #endregion override behavior

        #region DataTotals

        private DataTotalOnListViewManager<TEntityView> _dataTotalOnListViewManager;
        /// <summary>
        /// Created on first use, bound to this list.
        /// </summary>
        private DataTotalOnListViewManager<TEntityView> DataTotalsManager
        {
            get
            {
                if (_dataTotalOnListViewManager == null)
                {
                    _dataTotalOnListViewManager = new DataTotalOnListViewManager<TEntityView>(this);
                }
                return _dataTotalOnListViewManager;
            }
        }

        [NotifyPropertyChangedOptions(false)]
        public DataTotal DataTotal
        {
            get
            {
                return this.DataTotalsManager.DataTotal;
            }
        }

        [NotifyPropertyChangedOptions(false)]
        public bool HasDataTotal
        {
            get
            {
                return DataTotalsManager.HasDataTotal;
            }
        }

        public ListViewSelectedItemsDataTotal DataTotalSelectedItems
        {
            get
            {
                return this.DataTotalsManager.DataTotalSelectedItems;
            }
        }

        public bool HasDataTotalSelectedItems
        {
            get
            {
                return DataTotalsManager.HasDataTotalSelectedItems;
            }
        }

        public void InitTotals()
        {
            DataTotalsManager.InitTotals();
        }

        public void InitDataTotalSelectedItems()
        {
            DataTotalsManager.InitDataTotalSelectedItems();
        }

        public void RemoveDataTotal()
        {
            DataTotalsManager.RemoveDataTotal();
        }

        public void RemoveDataTotalSelectedItems()
        {
            DataTotalsManager.RemoveDataTotalSelectedItems();
        }

        void IDataTotalNotificationsListener.NotifyTotalChanged(DataTotalBase sender, TotalChangedEventArgs args)
        {
            Requires.NotNull(sender, "sender");
            Requires.NotNull(args, "args");

            // Hands total changes to the manager after checking both arguments.
            DataTotalsManager.NotifyTotalChanged(sender, args);
        }

        #endregion DataTotals

        #region Enumerable wrappers

        /// <summary>
        /// Enumération de la vue, les éléments qui ne sont pas du type attendu sont retournés à leur valeur par défaut
        /// </summary>
        private class EnumerableWrapper<T> : IEnumerable<T>
        {
            private readonly IEnumerable _source;

            internal EnumerableWrapper(IEnumerable source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                _source = source;
            }

            IEnumerator<T> IEnumerable<T>.GetEnumerator()
            {
                return new EnumeratorWrapped(_source.GetEnumerator());
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
            }

            private class EnumeratorWrapped : IEnumerator<T>
            {
                private readonly IEnumerator _innerEnumerator;

                internal EnumeratorWrapped(IEnumerator innerEnumerator)
                {
                    if (innerEnumerator == null)
                    {
                        throw new ArgumentNullException("innerEnumerator");
                    }

                    _innerEnumerator = innerEnumerator;
                }

                T IEnumerator<T>.Current
                {
                    get
                    {
                        object current = _innerEnumerator.Current;
                        if (current is T)
                        {
                            return (T)current;
                        }

                        return default(T);
                    }
                }

                /// <summary>
                /// Disposes the inner enumerator when it is disposable.
                /// </summary>
                void IDisposable.Dispose()
                {
                    IDisposable disposable = _innerEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }

                    System.GC.SuppressFinalize(this);
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return _innerEnumerator.Current;
                    }
                }

                bool IEnumerator.MoveNext()
                {
                    return _innerEnumerator.MoveNext();
                }

                void IEnumerator.Reset()
                {
                    _innerEnumerator.Reset();
                }
            }
        }

        /// <summary>
        /// Enumération de la vue limitée aux éléments du type attendu
        /// </summary>
        internal class FilteredEnumerableWrapper<T> : IEnumerable<T>
        {
            private readonly IEnumerable _source;

            internal FilteredEnumerableWrapper(IEnumerable source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                _source = source;
            }

            IEnumerator<T> IEnumerable<T>.GetEnumerator()
            {
                return new FilteredEnumeratorWrapped(_source.GetEnumerator());
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
            }

            internal class FilteredEnumeratorWrapped : IEnumerator<T>
            {
                private readonly IEnumerator _innerEnumerator;

                internal FilteredEnumeratorWrapped(IEnumerator innerEnumerator)
                {
                    if (innerEnumerator == null)
                    {
                        throw new ArgumentNullException("innerEnumerator");
                    }

                    _innerEnumerator = innerEnumerator;
                }

                T IEnumerator<T>.Current
                {
                    get
                    {
                        // The cast holds because MoveNext stops only on entries of type T.
                        return (T)_innerEnumerator.Current;
                    }
                }

                void IDisposable.Dispose()
                {
                    IDisposable disposable = _innerEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }

                    System.GC.SuppressFinalize(this);
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return _innerEnumerator.Current;
                    }
                }

                /// <summary>
                /// Moves past entries of other types until one of type T is found or the source
                /// ends.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    bool moved = _innerEnumerator.MoveNext();
                    while (moved && !(_innerEnumerator.Current is T))
                    {
                        moved = _innerEnumerator.MoveNext();
                    }

                    return moved;
                }

                void IEnumerator.Reset()
                {
                    _innerEnumerator.Reset();
                }
            }
        }

        #endregion Enumerable wrappers

    }
}
