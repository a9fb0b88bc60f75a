using Microsoft.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, Lanlavik.Windows.Rights.IComponentFunction, Lanlavik.Windows.Input.ICommandSourceList, IContextMenuInternal
    {
        #region Methods
        #region Items Manager
        /// <summary>
        /// Runs when the items source raises its selection notifications. It does nothing while the
        /// grid itself is pushing IsSelected onto rows or forcing a selection, so a change the grid
        /// started is not applied back to the grid.
        /// </summary>
        private void NotifyItemsSource_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!this.UpdatingIsSelectedRow && !this._isForceSelectionItem)
            {
                // A batch update of SelectedItems is already open. Reacting here would change
                // SelectedItems again inside that batch.
                if (this.IsUpdatingSelectedItems)
                    return;

                // Add carries the items whose IsSelected just changed. Remove carries items that
                // are leaving the selection. Reset is ignored here. Replace and Move throw, so a
                // source must never raise them through this handler.
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        this.NotifyItemSelectionChangedByCode(e.NewItems);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        var oldItems = new List<Object>();
                        // Contains is checked once for each old item, so the grid's Items are
                        // wrapped once before the loop instead of scanning Items every time.
                        var fastCollection = new Lanlavik.Windows.FastCollection(this.Items);
                        //on retire les oldItems qui ne sont pas présent dans this.Items
                        //afin d'éviter l'eception dans ExtendedDataGridIsSelectedCheckBoxBase.IsSelectedInternal
                        //dans le cas ou l'on SelectAll et on Remove un item de la grille
                        //lors du SelectAll on evalue le IsSelected de tous les items sources alors qu'il peut 
                        //y en avoir qui n'était pas encore dans la grille, l'item a supprimé ne sera donc pas
                        //encore inscrit dans la grille par le NotifyItemsSource_SelectionChanged...
                        foreach (var item in e.OldItems)
                            if (fastCollection.Contains(item))
                                oldItems.Add(item);
                        // If none of the removed items is in the grid, nothing is forwarded. The
                        // current item is still restored below.
                        if (oldItems.Any())
                        {
                            // Only the list-view flavour of the event arguments allows the
                            // selection to be persisted from the source collection. The flag lives
                            // only for the one call below and the finally block always resets it,
                            // even when that call throws.
                            Lanlavik.Windows.Data.ListViewNotifyCollectionChangedEventArgs eargs = e as Lanlavik.Windows.Data.ListViewNotifyCollectionChangedEventArgs;
                            if (eargs != null)
                                this._canPersistedSelectionFromSourceCollection = true;
                            try
                            {
                                this.NotifyItemSelectionChangedByCode(oldItems);
                            }
                            finally
                            {
                                this._canPersistedSelectionFromSourceCollection = false;
                            }
                        }
                        // Runs for every Remove notification, whether or not any item was
                        // forwarded.
                        this.RestoreSelectedItem();
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Applies the IsSelected flags of the given items to the grid selection. The list must not
        /// be empty. Every element must implement ISelectableObject, because the casts below are
        /// dereferenced without a null check.
        /// </summary>
        private void NotifyItemSelectionChangedByCode(System.Collections.IList selectableList)
        {
            if (!this.UpdatingIsSelectedRow && !this._isForceSelectionItem)
            {
                // In Single mode only the first element is looked at. A selected item becomes the
                // SelectedItem. A deselected item clears SelectedItem only when it is the current
                // one.
                if (this.SelectionMode == DataGridSelectionMode.Single)
                {
                    var selectableObject = selectableList[0] as Lanlavik.Windows.Data.ISelectableObject;
                    if (selectableObject.IsSelected)
                    {
                        this.SelectedItem = selectableObject;   
                    }
                    else
                    {
                        if (this.SelectedItem == selectableObject)
                            this.SelectedItem = null;
                    }
                    return;
                }
                // The value is read once so that the Begin/End pair below sees the same value.
                // Begin only happens when End is also guaranteed in the finally block.
                bool parentIsUpdatingSelectedItems = this.IsUpdatingSelectedItems;
                if (parentIsUpdatingSelectedItems)
                    return;
                // A single item does not need a batch. With several items, a batch makes the grid
                // raise one selection change instead of one per item.
                if (selectableList.Count > 1 && !parentIsUpdatingSelectedItems)
                    base.BeginUpdateSelectedItems();

                //Flags/Flock/Mutex/whatever for prevention of re-entry into the NITVC code
                //This check for !_updatingSelectedItems is incredibly difficult to debug
                //because you don't know that you're in an End/Begin edit situation until
                //the haze and silence of recursive events subsides.
                this._onNotifyIsSelectedChanged = true;
                try
                {
                    // A snapshot of SelectedItems, so each membership test is a hash lookup. It is
                    // kept in step by hand with every Add and Remove below.
                    HashSet<object> selectedItems = new HashSet<object>(this.SelectedItems.Cast<object>());
                    // This is decided before the loop. When it is true, the per-item removals are
                    // skipped and the whole selection is cleared once after the loop.
                    bool itemsAreRemoved = CanClear(selectableList);
                    foreach (var item in selectableList)
                    {
                        var selectableObject = item as Lanlavik.Windows.Data.ISelectableObject;
                        if (selectableObject.IsSelected)
                        {
                            if (!selectedItems.Contains(selectableObject))
                            {
                                //Dans le cas ou la ligne courante n'est pas concernée par la sélection
                                //ET que l'on sélectionne un objet dans la grille
                                //En plus ce SelectedItem ne fait pas partir de RealSelectedItems
                                //On ne selectionne que lui !!!
                                //On supprime le SelectedItem de RealSelectedItems pour qu'il soit unselectionné
                                //ainsi la boucle qui UnSelectionne tous les objets sélectionnés intervient!
                                if (!this.CurrentRowInSelection && selectedItems.Count == 1 && !this.RealSelectedItems.Contains(this.SelectedItem))
                                {
                                    // The snapshot and the real collection are both updated, so
                                    // later iterations see the same state.
                                    selectedItems.Remove(this.SelectedItem);
                                    this.SelectedItems.Remove(this.SelectedItem);
                                }
                                selectedItems.Add(selectableObject);
                                this.SelectedItems.Add(selectableObject);
                            }
                            else
                                if (selectedItems.Count > 1 || selectableList.Count > 1)
                                    //L'objet était déjà selectionné on persiste la sélection
                                    //Uniquement si il y a plus de 1 item selectionné ou si il y a plus de 1 item à selectionner
                                    //Sinon l'opération de sélection qui a eu lieu n'a aucun impacte sur la sélecion courante
                                    this.RealSelectedItemsAdd(selectableObject, true);
                                else
                                    if (!this.CurrentRowInSelection)
                                        this.RealSelectedItemsAdd(selectableObject, true);
                        }
                        else
                        {
                            //Dans ce cas on est pas dans le cas où il y 1 seul item seléctionné
                            //et que l'on pointe cet item
                            if (!this.CurrentRowInSelection && selectedItems.Count == 1)
                            {
                                //Même cas que dans le if
                                this.RealSelectedItemsRemove(selectableObject);
                            }
                            else
                            {
                                //L'objet est retiré de la selection
                                this.RealSelectedItemsRemove(selectableObject);
                                // The item is always dropped from the snapshot. The grid's
                                // SelectedItems is left alone when a full Clear follows after the
                                // loop.
                                selectedItems.Remove(selectableObject);
                                if (!itemsAreRemoved)
                                    this.SelectedItems.Remove(selectableObject);
                            }
                        }
                    }
                    // Example: 5 rows plus the new-item placeholder, with all 5 deselected while
                    // the current row is in the selection. One Clear replaces 5 separate removals.
                    if (itemsAreRemoved)
                        this.SelectedItems.Clear();
                }
                finally
                {
                    // The re-entry flag is reset before the batch is ended. The selection-changed
                    // events raised by End then see that the notification has finished.
                    this._onNotifyIsSelectedChanged = false;
                    if (selectableList.Count > 1 && !parentIsUpdatingSelectedItems)
                        this.EndUpdateSelectedItemsInternal();
                }
            }
        }
        /// <summary>
        /// True only when every real row (placeholder excluded) is in the list, the first one is
        /// deselected and the current row is in the selection. Only the first item's flag is
        /// checked, so the list is taken to be all deselected. An empty list gives false.
        /// </summary>
        private bool CanClear(System.Collections.IList itemsToRemove)
        {
            bool itemsAreRemoved = false;
            if (itemsToRemove.Count > 0)
            {
                var countItems = this.CountItemsWithoutPlaceHolder();
                if (!((Lanlavik.Windows.Data.ISelectableObject)itemsToRemove[0]).IsSelected
                    && itemsToRemove.Count == countItems)
                {
                    if (this.CurrentRowInSelection)
                        itemsAreRemoved = true;
                }
            }
            return itemsAreRemoved;
        }

        #endregion
        #region ISelectableObject
        /// <summary>
        /// Covers the grid's own sorting window and any sort that the items source's list view is
        /// still running.
        /// </summary>
        private bool InSorting
        {
            get { return this._inSorting || (this.ItemsSourceAsListCollectionView != null && this.ItemsSourceAsListCollectionView.InSorting); }
        }
        /// <summary>
        /// Méthode qui intercepte l'action de tri, afin de réaliser le tri.
        /// Il est nécessaire d'interceper la méthode net sa méthode de base "DataGridSortingEventArgs", 
        /// car le sort est envoyé sur le DataGrid sans tous les paramètres nécessaires
        /// </summary>
        /// <param name="eventArgs"></param>
        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            //Validate the item to sort
            bool doSort = true;           
            // No cell container is current, so a pending row edit or row addition is finished
            // before sorting. Sorting a view with an open edit or addition would otherwise fail.
            if (this.CurrentCellContainerFromBase == null && this.Items != null)
            {
                //Si l'item courant est en cours d'ajout ou de modification on valide ses modifications
                var items = base.EditableItems;
                if (items != null && (items.IsEditingItem || items.IsAddingNew))
                {
                    // The item at the view's current position is treated as the one in edit. Its
                    // own EndEdit runs its validation.
                    var objectEditableBase = ((System.Windows.Data.CollectionView)this.Items).CurrentItem as Lanlavik.Data.EditableAdapterBase;
                    if (objectEditableBase != null && (objectEditableBase.IsEditing || objectEditableBase.IsAdding))
                    {
                        // A validation failure cancels the sort, so the grid stays on the faulty
                        // row.
                        try
                        {
                            objectEditableBase.EndEdit();
                        }
                        catch(Lanlavik.Data.ValidationViewException)
                        {
                            //On ne fait pas le sort, on empeche d'aller dans une ligne à valider un changement de ligne et ainsi gagner du temps
                            doSort = false;
                        }
                    }
                    else
                    {
                        // An item that is not an EditableAdapterBase, or one that is no longer
                        // editing, has its pending transaction discarded on the view instead of
                        // being committed.
                        if (items.IsEditingItem)
                            items.CancelEdit();
                        else if (items.IsAddingNew)
                            items.CancelNew();
                    }
                }
            }
            if (doSort)
            {
                // The wait status and the focus and scroll capture come before the sort changes
                // the row order.
                Wait.ShowWaitStatus();
                this.RestoreFocusAndScrollViewerPositionOnSorting();

                // DeferRefresh collapses the sort description changes made by the base class into
                // a single refresh of the view.
                using (this.Items.DeferRefresh())
                {
                    base.OnSorting(eventArgs);
                }
            }
        }

        /// <summary>
        /// Records the horizontal offset and the focused element before the sort. Both are restored
        /// at Background priority, once the re-sorted rows have been laid out. _inSorting stays
        /// true until then, which makes OnItemsChanged skip its selection reset work for the Reset
        /// raised by the sort.
        /// </summary>
        private void RestoreFocusAndScrollViewerPositionOnSorting()
        {
            _inSorting = true;
            double offset = this.InternalScrollViewer.HorizontalOffset;

            //Dans le cas où l'on garde le focus à l'interieur du datagrid on restore le focus courant afin qu'il ne bouge pas
            if (base.IsKeyboardFocusWithin)
            {
                UIElement focusedElement = Keyboard.FocusedElement as UIElement;

                FocusManagerBehavior focusBehavior = null;
                Lanlavik.Windows.Controls.Internal.FocusManagerContext context = null;
                if (focusedElement != null)
                {
                    // Only an element inside a grid of this type is restored through a focus
                    // behaviour. Any other element simply gets Focus() back.
                    if (Lanlavik.Windows.Media.ExtendedVisualTreeHelper.GetParentByType<ExtendedDataGrid>(focusedElement) != null)
                    {
                        focusBehavior = Lanlavik.Windows.Controls.Internal.FocusManagerBehaviorFactory.GetBehavior(focusedElement.GetType());
                        if (focusBehavior != null)
                        {
                            context = focusBehavior.GetContext(focusedElement);
                            // The grid is given to the context, so the restore step can find the
                            // cell again after the rows have moved.
                            context.DataItem = this;
                        }
                    }
                }

                //On utilise un callback asynchrone pour attendre le réordonnancement du tri
                //afin de replacer le focus sur la cellule ou il était
                //Attention il y a des problèmes car dans les cas du SelectedAll je n'ai pas la position en cours
                //je prend donc la dernière mais souvent cela ne fonctionne pas mais le trie avec un selectAll habituellement n'est pas utiliser
                base.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A behaviour's RestoreContext is preferred over a plain Focus, because the
                    // original cell container may have been recycled by the sort.
                    if (focusedElement != null)
                    {
                        if (focusBehavior != null)
                            focusBehavior.RestoreContext(context, out focusedElement);
                        else
                            focusedElement.Focus();
                    }
                }), System.Windows.Threading.DispatcherPriority.Background);
            }
            // This is always queued, even without keyboard focus, so _inSorting is always cleared.
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                _inSorting = false;
                //On restaure la position de l'ascenceur horizontal a la même position que précédemment
                if (this.InternalScrollHost != null && this.InternalScrollHost.ComputedHorizontalScrollBarVisibility == Visibility.Visible)
                {
                    // The offset is restored only while the horizontal bar is visible. Otherwise
                    // the offset was 0 and there is nothing to scroll.
                    this.InternalScrollViewer.ScrollToHorizontalOffset(offset); ;
                }
            }), System.Windows.Threading.DispatcherPriority.Background);
        }
        #endregion
        protected override void OnSorted(DataGridColumnEventArgs eventArgs)
        {
            base.OnSorted(eventArgs);
        }
        #region ISelectableObject

        /// <summary>
        /// Calls DataGrid's non-public static GenerateColumns through reflection. It only does so
        /// while the base class still defers auto generation. The MethodInfo is cached in a static
        /// field, shared by all instances.
        /// </summary>
        private void GenerateColumnsInternal()
        {
            if (this.DeferAutoGenerationInternal)
            {
                if (ExtendedDataGrid._miGenerateColumns == null)
                    ExtendedDataGrid._miGenerateColumns = typeof(DataGrid).GetMethod("GenerateColumns", BindingFlags.NonPublic | BindingFlags.Static);

                ExtendedDataGrid._miGenerateColumns.Invoke(this, new object[] { base.Items, this, null });
                // Deferral is switched off only once the grid is loaded and columns exist.
                // Switching it off earlier leaves the base class's internal column list null.
                if (base.IsLoaded && this.AutoGenerateColumns && this.Columns.Count > 0)
                {
                    //Attention la propriété interne DeferAutoGeneration, ne peut passer a 'False' qu'une fois le 1er rendu d'eefectué
                    //Sinon la propriété interne DataGrid.InternalColumns = null, et base.Columns ne marche plus pour la gestion des DataGrillesRecursive
                    this.DeferAutoGenerationInternal = false;
                }
            }
        }

        /// <summary>
        /// Reads and writes the non-public DeferAutoGeneration property of DataGrid by reflection.
        /// The setter uses the PropertyInfo cached by the getter, so the getter must have run at
        /// least once before any set.
        /// </summary>
        private bool DeferAutoGenerationInternal
        {
            get
            {
                if (ExtendedDataGrid._piDeferAutoGeneration == null)
                    ExtendedDataGrid._piDeferAutoGeneration = typeof(DataGrid).GetProperty("DeferAutoGeneration", BindingFlags.Instance | BindingFlags.NonPublic);

                return (bool)ExtendedDataGrid._piDeferAutoGeneration.GetValue(this, null);
            }
            set
            {
                ExtendedDataGrid._piDeferAutoGeneration.SetValue(this, value, null);
            }
        }

        /// <summary>
        /// The column, placeholder and footer/header work runs in finally, so it also happens when
        /// the base measure throws. It runs after the base measure, when the items are known.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            try
            {
                return base.MeasureOverride(availableSize);
            }
            finally
            { 
                if (this.AutoGenerateColumns && this.Columns.Count == 0)
                    this.GenerateColumnsInternal();
                this.UpdateNewItemPlaceholderPrivate(false);
                this.InitializeFootersHeaders();

            }            
        }
        /// <summary>
        /// Refreshes selection listeners, scrolling, the select-all box and focus for every change
        /// of the items.
        /// </summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The flag is set before anything else, so the nested calls can tell that a Reset is
            // being processed. The outer finally always clears it.
            this._onItemsChangingResetAction = e.Action == NotifyCollectionChangedAction.Reset;
            try
            {
                // Captured before the base class handles the change, because the base may drop or
                // replace SelectedItem.
                Object selectedItemTmp = base.SelectedItem;
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    // Comparing with the last known source tells a new source apart from a refresh
                    // of the same one.
                    bool sourceCollectionIsChanged = !Object.Equals(base.ItemsSource, this._lastItemsSource);
                    //ResfreshViewCommand effectue un InvokeCommitWait
                    //Il y a donc un risque que plusieurs Commit apparaissent avant
                    //la fin de l'éxéecution du traitment par le Framework
                    //il arrive même que le 1er Reset arrive après...
                    //une nouvelle source de donnée fixera à null la propriété _lastItemsSource et provoquera le Reset
                    if (!this.InSorting || sourceCollectionIsChanged)
                    {
                        // Every listener added earlier is removed before they are added again, so
                        // no item is subscribed twice.
                        foreach (INotifyPropertyChanged item in this._itemsPropertyChanged)
                            item.PropertyChanged -= this.NotifyIsSelectedPropertyChanged;
                        this._itemsPropertyChanged.Clear();

                        if (sourceCollectionIsChanged)
                        {
                            // When nothing was really selected, the old source's current item
                            // loses its IsSelected flag, so it does not appear selected if it is
                            // shown again.
                            if (selectedItemTmp != null && this.RealSelectedItems.Count == 0)
                            {
                                var selectedItemTmpAsSelObj = selectedItemTmp as Lanlavik.Windows.Data.ISelectableObject;
                                if (selectedItemTmpAsSelObj != null)
                                    selectedItemTmpAsSelObj.IsSelected = false;
                            }
                            //On remonte tout en haut
                            if (this.SelectedItem == null && this.InternalScrollHost != null
                                && this.InternalScrollHost.ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible)
                            {
                                this.InternalScrollHost.ScrollToTop();
                            }
                        }
                        //On retire tous les objets selectionés que l'ont ai pas la possibilité d'enlever WPF
                        //sinon il y a des exceptions dans IsSelectedInternal si l'on Remove tous les items
                        //les selectedItem ne peuvent plus atteindre l'item sélectioné en remontant dans le this.Items
                        //car le parent n'existe plus, c'est lorqu'il y op[e Remove de selectedObject que le NotitifyPropertyChanged est appelé...
                        this.RealSelectedItemsClear();

                        // An ISelectableList source raises its own selection events, handled
                        // elsewhere. Per-item PropertyChanged listeners are only added when the
                        // source is not one, or when it says it cannot be listened to.
                        var itemsSourceIsWHSelectableList = base.ItemsSource is Lanlavik.Windows.Data.ISelectableList;
                        var itemsSourceAsWHSelectableList = base.ItemsSource as Lanlavik.Windows.Data.ISelectableListInternal;
                        //Gestion de la persistence des objets sélectionnés
                        foreach (var item in base.Items)
                        {
                            //Si l'object implémente ISelectableList c'est le comportement natif de DataGrid 
                            if (!itemsSourceIsWHSelectableList
                                || (itemsSourceAsWHSelectableList != null && !itemsSourceAsWHSelectableList.CanListenToSelectionChangedEvent))
                            {
                                var itemNotifyProper = item as INotifyPropertyChanged;
                                if (this.CanNotifyIsSelectedInternal && this.CanActiveSelection)
                                {
                                    if (itemNotifyProper != null)
                                        PlugIsSelectedPropertyChanged(itemNotifyProper);
                                }
                            }
                            // Items already flagged IsSelected are collected and selected later,
                            // outside this notification, through DeferLoadingDefaultItems.
                            if (sourceCollectionIsChanged || !this.CurrentRowInSelection)
                            {
                                //Le source collection à chaqué fois qu'il chnage remet la valeur par deffaut du IsSelected à False
                                //on passe donc a travers l'ecouteur d'événemement pour modifier la liste this.SelectedItems
                                //ne pas faire le test sur l'Interface INotifyPropertyChange dans le cas d'object < swf.4.4
                                // ou n'implémenbtant pas INotifyPropertyChange, mais l'interface ISelectableObject)
                                var selectableItem = item as Lanlavik.Windows.Data.ISelectableObject;
                                if (selectableItem != null && selectableItem.IsSelected)
                                {
                                    // For a new source the flagged items are skipped unless the
                                    // previous SelectedItem is still among the items.
                                    if (_lastItemsSource != null && (selectedItemTmp == null || !base.ItemsFast.Contains(selectedItemTmp)))
                                        continue;
                                    if (this._needNotifyIsSelectedList == null)
                                        this._needNotifyIsSelectedList = new List<Lanlavik.Windows.Data.ISelectableObject>();
                                    this._needNotifyIsSelectedList.Add(selectableItem);
                                }
                            }
                        }

                        // Only a loaded grid schedules the deferred selection. Loaded priority
                        // lets the new rows be generated first.
                        if (this.IsLoaded && this._needNotifyIsSelectedList != null)
                            //Note: Je met Loaded pour avoir le
                            //temps de voir si la table est vide
                            //Attention, au niveau de wf on utilise aussi dispatcher
                            Lanlavik.Windows.ApplicationBase.Current.Dispatcher.BeginInvoke(new Action(
                                () => { 
                                    this.DeferLoadingDefaultItems();
                                }), System.Windows.Threading.DispatcherPriority.Loaded);
                    }
                }

                // Marks the base handling, so handlers run from within it can tell they are
                // nested.
                this._onItemsChangingBase = true;
                try
                { base.OnItemsChanged(e);
                }
                finally
                {
                    this._onItemsChangingBase = false;
                }
                this.RefreshCheckBoxSelectedAll();
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Move:
                        // A moved row may leave the viewport, so the selected item is scrolled
                        // back into view.
                        this.ScrollIntoSelectedItem();
                        break;
                    case NotifyCollectionChangedAction.Add:
                        if (this.CanActiveSelection)
                        {
                            //Gestion de la persistence des objets sélectionnés
                            var itemsSourceIsWHSelectableList = this.ItemsSource is Lanlavik.Windows.Data.ISelectableList;
                            var itemsSourceAsWHSelectableList = this.ItemsSource as Lanlavik.Windows.Data.ISelectableListInternal;
                            if (!itemsSourceIsWHSelectableList
                                || (itemsSourceAsWHSelectableList != null && !itemsSourceAsWHSelectableList.CanListenToSelectionChangedEvent))
                            {
                                // New rows get the same IsSelected listener as the rows present at
                                // the last Reset.
                                foreach (var item in e.NewItems)
                                {
                                    var itemNotifyProper = item as INotifyPropertyChanged;
                                    if (this.CanNotifyIsSelectedInternal && itemNotifyProper != null)
                                        PlugIsSelectedPropertyChanged(itemNotifyProper);
                                }
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        if (this.CanActiveSelection)
                        {
                            var itemsSourceIsWHSelectableList = this.ItemsSource is Lanlavik.Windows.Data.ISelectableList;
                            var itemsSourceAsWHSelectableList = this.ItemsSource as Lanlavik.Windows.Data.ISelectableListInternal;
                            foreach (var item in e.OldItems)
                            {
                                //Gestion de la persistence des objets sélectionnés
                                if (!itemsSourceIsWHSelectableList
                                    || (itemsSourceAsWHSelectableList != null && !itemsSourceAsWHSelectableList.CanListenToSelectionChangedEvent))
                                {
                                    var itemNotifyProper = item as INotifyPropertyChanged;
                                    if (this.CanNotifyIsSelectedInternal && itemNotifyProper != null)
                                        UnplugIsSelectedPropertyChanged(itemNotifyProper);
                                }
                                // Removed rows are always dropped from the real selection,
                                // whatever the source type.
                                RealSelectedItemsRemove(item);
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Collected first and removed in a second loop, because RealSelectedItems
                        // must not change while it is being enumerated.
                        var elementToSuppReal = new HashSet<object>();
                        foreach (var item in this.RealSelectedItems)
                        {
                            if (!base.ItemsFast.Contains(item))
                                elementToSuppReal.Add(item);
                        }

                        foreach (var item in elementToSuppReal)
                            this.RealSelectedItemsRemove(item);

                        //changement de source dans le cas de l'EntrepriseAuto et SelectionAuto
                        //Le gestionnaire du ItemsSourceChanged ne peut pas être utilisé car le CollectionChanged n'est pas
                        //Différé et intervient au niveau du NotifyStructurePropertyChange du Framework
                        if(this.InternalScrollViewer != null)
                            this.InternalScrollViewer.ScrollToHorizontalOffset(0);
                        // The view's ability to add new items is read again only when the source
                        // object has changed.
                        if (this._lastItemsSource != null && !this._lastItemsSource.Equals(base.ItemsSource))
                            this._hasEditableCollectionViewAddNewItem = this.CollectionViewSupportAddNewItem();
                        break;
                }
                // Resize is turned on for a single layout pass only, and only once there are rows
                // to measure. The finally block turns it off again even when the layout throws.
                if (this._needResizeColumns && !base.CanUserResizeColumns && ((System.Windows.Data.CollectionView)this.Items).Count > 0)
                {
                    base.CanUserResizeColumns = true;
                    try
                    {
                        base.UpdateLayout();
                    }
                    finally
                    {
                        //Si CanUserResizeColumns = true 
                        //IDataGrid.EndMeasureResol modifie la taille des
                        //colonnes à chaque itération (recherche de la meilleure résolution) on passe CanUserResizeColumns à False
                        //pour avoir la même résolution à chaque itération
                        //effet de bord : Perte de la possibilité de resize chaque itération...
                        base.CanUserResizeColumns = false;
                        this._needResizeColumns = false;
                    }
                }
                this.SelectFistElementIfMarkedAsNeeded();
            }
            finally 
            {
                //On consomme le marqueur sinon la gestion du reset de la selection est trop sensible
                //exemple de selection d'un datagrillerecursive parant chaque changment de source vont fixer à IsSelected = False tous les items
                //et provoquer un reset de notre IsSelected
                var oldValue = this._onItemsChangingResetAction;
                this._onItemsChangingResetAction = false;
                // The flag is cleared before RefreshIsSelectedAll runs, so that refresh is not
                // treated as part of the Reset.
                if (oldValue)
                    this.RefreshIsSelectedAll();
            }
            //On ne restaure le focus qu'après une suppression ou un reset ayant retiré des éléments
            if (this.IsKeyboardFocusWithin && Object.Equals(base.ItemsSource, this._lastItemsSource)
                && !this._inPreviewMouseLeftButtonDown && base.ItemsSource != null
                && ((e.Action == NotifyCollectionChangedAction.Reset && ((System.Windows.Data.CollectionView)this.Items).Count < this._lastItemsCount)
                    || e.Action == NotifyCollectionChangedAction.Remove))
            {
                // Removing only the new-item placeholder is not a real row removal, so focus is
                // left where it is. A Remove always carries at least one old item here.
                if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems[0] == CollectionView.NewItemPlaceholder)
                    return;

                this.ItemsChanged_RestoresFocusAfterActionRemove();
            }

            // A removed row can take its cell error with it. The flag is cleared only when no edit
            // or addition is still open.
            if (e.Action == NotifyCollectionChangedAction.Remove && this.HasCellValidationError)
            {
                IEditableCollectionView editableCollectionView = base.Items;
                if (!editableCollectionView.IsAddingNew && !editableCollectionView.IsEditingItem)
                    this.HasCellValidationError = false;
            }
            // Kept for the next Reset, which compares the new count with this one to find out
            // whether rows disappeared.
            this._lastItemsCount = ((System.Windows.Data.CollectionView)this.Items).Count;
        }

        private void SelectFistElementIfMarkedAsNeeded()
        {
            //Si besoin au dernier chargement en cours on selectionne le premier element par défaut
            if (this._needSelectFirstElementIfInConsultingMode && ((System.Windows.Data.CollectionView)this.Items).Count > 0)
            {
                this.SelectFirstElementIfInConsultingMode();
                this._needSelectFirstElementIfInConsultingMode = false;
            }
        }

        /// <summary>
        /// Queues a focus restore at Input priority after rows were removed. A pending restore is
        /// aborted first, so only the latest removal restores focus.
        /// </summary>
        private void ItemsChanged_RestoresFocusAfterActionRemove()
        {
            //Un asynchrone est déjà en cours et attend la positionInterieure donc on met fin à cet asynchrone pour relancer un nouvelle remise à jour des propriétés
            if (this._removingItemsIsKeyboardFocusWithindispatcherOperation != null)
            {
                this._removingItemsIsKeyboardFocusWithindispatcherOperation.Abort();
                this._removingItemsIsKeyboardFocusWithindispatcherOperation = null;
            }
            if (this.IsVisible)
            {
                var focusedElement = Keyboard.FocusedElement;
                //Sinon cela provoque des problèmes avec l'iban dans arrivée fixation
                //Il n'y a plus d'asynchrone en cours, on veut savoir si le focus est à l'interieur du datagrid après la suppresion d'items a l'interieur du controle...
                UIFormBase currentFormBeforeAsyncCall = Host.UIManager.Instance.CurrentForm;
                this._removingItemsIsKeyboardFocusWithindispatcherOperation = base.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (currentFormBeforeAsyncCall == Host.UIManager.Instance.CurrentForm)
                    {
                        if (this.IsVisible)
                        {
                            // When only the placeholder remains, it becomes the selected row.
                            if (this.Items.Count == 1 && this.Items[0] == System.Windows.Data.CollectionView.NewItemPlaceholder)
                                this.SelectedItem = this.Items[0];
                            //On sélectionne la ligne de suppression pour que l'interface ne marque pas l'absence d'un des éléments
                            //comme la delete Icon dans la RowHeader
                            if (this.SelectedItem == CollectionView.NewItemPlaceholder)
                            {
                                //Dans le cas d'une suppression d'un objet dans une liste du type de top widget sur IGPLUS lorsque le dernier item de la table est supprimé
                                //est celui déjà sélectionné il peut survenir qu'asynchrone ne s'exécute pas assez tôt, normalement la ligne actuelle étant supprimée et ayant le focalisée il
                                //devrait y avoir une erreur du type 2261- ... car la ligne n'est plus présente dans le datagrid pourtant la perteActuelle du focus
                                //ne provoque pas cette erreur car en utilisant un asynchrone de plus on attend le RemoveRow en erreur qui fait perdre le focus
                                //pour ensuite le restorer sur la cellule pointer la (new row place holder) ce qui ne provoque pas d'erreur mais recede le focus...
                                //Note: le curentcell change lors des différents états(ajout de ligne, update de colonnen, suppression de ligne) j'ai donc un
                                //asynchrone interieur pour le restoration de la cellule focalisé:
                                base.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // Focus goes to the first tab column of the placeholder row. A
                                    // nested callback at Loaded priority waits for the row to be
                                    // generated, and the grid itself takes focus if no cell is
                                    // found.
                                    var colonne = (Microsoft.Windows.Controls.DataGridColumn)this.GetColumnByDisplayIndex(this.FirstTabColumnIndex);
                                    var cellule = this.TryFindCell(this.SelectedItem, colonne);
                                    if (cellule != null)
                                        cellule.Focus();
                                    else
                                        this.Focus();
                                    // The operation field is cleared only once the inner callback
                                    // has finished, so a new removal can still abort the whole
                                    // restore.
                                    this._removingItemsIsKeyboardFocusWithindispatcherOperation = null;
                                }), DispatcherPriority.Loaded);
                                return;
                            }
                            //Si le focus est au niveau de la sélection de ligne on le restor au niveau de la SelectingRow
                            else if (focusedElement is ExtendedDataGridIsSelectedCheckBoxBase)
                            {
                                // Focus returns to the selection check box of the row at
                                // SelectedIndex.
                                var row = ExtendedDataGridUtils.GetRow(this, this.SelectedIndex);
                                if (row != null)
                                {
                                    var selectedCheckBox = ExtendedDataGridUtils.GetRowHeaderSelectedCheckBox(row);
                                    if (selectedCheckBox != null)
                                        selectedCheckBox.Focus();
                                }
                            }
                            //Si le datagrid à encore le keyboardFocuss
                            //on restore le focus sur la cellule selecte en cours
                            else
                            {
                                //Dans le cas où il n'y a pas de focus courant dans le datagrid on positionne le focus sur le 1er elément pour qui permettre a l'utilisateur de continuer à intéragir avec
                                //Attention il y a des soucis par exmple remonter l'action status dans IGSolution
                                //lors de l'ouverture d'un dossier et la suppression immédiate du document courant soit l'AS ul'utilisateur tab plusieurs fois pour atteindre un élément une AV arrive
                                //qui provoque à la fermeture 2551-Framework.InvalidOperationException cela signifie que l'on peut retrouve la fenêtre parame que l'on ferme...
                                //Dans le cas ou IGP avec le WPFFrameWork 4.5ferement sur cette erreur
                                var column = base.CurrentColumn ?? this.GetColumnByDisplayIndex(this.FirstTabColumnIndex);
                                DataGridCell currentcell = null;
                                if (this.SelectedItem != null)
                                {
                                    //On fait un find cell meme si la cellule n'est pas virtualizée
                                    currentcell = this.TryFindCellInternal(this.SelectedItem, column);
                                }
                                if (currentcell != null)
                                    DataGridCellFocusManagerBehavior.SetFocus(currentcell);
                                else
                                    base.Focus();
                            }
                        }
                        this._removingItemsIsKeyboardFocusWithindispatcherOperation = null;
                    }
                }), DispatcherPriority.Input);
            }
        }

        private void RefreshCheckBoxSelectedAll()
        {
            if (this.IsLoaded && this.CheckBoxSelectedAll != null)
            {
                //Je ne prend pas en compte le new place placeholder donc je decrmente
                var countItems = CountItemsWithoutPlaceHolder();
                // Example: only the placeholder row present gives a count of 0, so the select-all
                // box is disabled.
                this.CheckBoxSelectedAll.IsEnabled = countItems > 0;
            }
        }

        /// <summary>
        /// Selects one item that was already flagged. In Single mode it just becomes the
        /// SelectedItem. In other modes it is added to SelectedItems and to RealSelectedItems, each
        /// only if it is not there already.
        /// </summary>
        private void LoadingDefaultItems(object selectedObject, bool needRefreshAll)
        {
            if (this.SelectionMode == DataGridSelectionMode.Single)
            {
                SelectItem(selectedObject);
                return;
            }
            var selectableSlectedItem = this.SelectedItem as Lanlavik.Windows.Data.ISelectableObject;
            // The current SelectedItem, and not selectedObject, gets its flag set.
            if (!(selectableSlectedItem != null && selectableSlectedItem.IsSelected))
            {
                if (selectableSlectedItem != null)
                    selectableSlectedItem.IsSelected = true;
            }
            if (!base.SelectedItems.Contains(selectedObject))
                base.SelectedItems.Add(selectedObject);
            if (!this.RealSelectedItems.Contains(selectedObject))
                RealSelectedItemsAdd(selectedObject, needRefreshAll);
        }
        #endregion
        /// <summary>
        /// A non-public DataGrid flag accessed through a reflected PropertyInfo.
        /// </summary>
        private bool HasCellValidationError
        {
            get { return (bool)_hasCellValidationError.GetValue(this, null); }
            set { _hasCellValidationError.SetValue(this, (value), null); }
        }
        #region IsKeyboardFocusWithin
        /// <summary>
        /// A validation failure while committing marks the command handled, moves the current cell
        /// back to the faulty cell, and throws NotCriticalException. Whether or not the commit
        /// succeeds, the placeholder is updated in finally.
        /// </summary>
        protected override void OnExecutedCommitEdit(ExecutedRoutedEventArgs e)
        {
            try
            {
                try
                {
                    base.OnExecutedCommitEdit(e);
                }
                catch (Lanlavik.Data.ValidationViewException)
                {
                    e.Handled = true;
                    this.ReplaceCellInError();
                    throw new Lanlavik.Exceptions.NotCriticalException();
                }
            }
            finally
            {
                this.UpdateNewItemPlaceholderPrivate(false);
            }
        }

        /// <summary>
        /// When the cell is not editing, the cancel applies to the whole row. The row's own
        /// CancelEdit is preferred, and otherwise a pending addition is cancelled on the view.
        /// </summary>
        protected override void OnExecutedCancelEdit(ExecutedRoutedEventArgs e)
        {
            IEditableCollectionView editableCollectionView = base.Items;
            //Annulation du mode Edition d'une cellule
            if (this.CurrentCellContainerFromBase == null || !this.CurrentCellContainerFromBase.IsEditing)
            {
                //Si la ligne était en mode édition on annule
                var editableItem = base.CurrentItem as Lanlavik.Data.EditableAdapterBase;
                if (editableItem != null)
                    editableItem.CancelEdit();
                else if (editableCollectionView.IsAddingNew)
                    editableCollectionView.CancelNew();
                //Si l'élément sélectionné est le new Item place holder ou si il n'y a pas d'élément sélectionné (sur IGS dans le cas d'une appli toujours remplie...)
                //on se positionne sur le dernier élement de la table si il y en a une si non cela ne bouge pas.
                //Attention j'utilise le CollectionView des SourceCollection car cette liste peut être modifier à l'exterieur du datagrid
                //donc n'obéisse pas nécessairement au index du datagrid
                if((this.SelectedItem == null || this.SelectedItem == CollectionView.NewItemPlaceholder) && this.Items.Count > 0)
                {
                    //On se positionne sur la dernière ligne du dattagrid
                    this.Items.MoveCurrentToLast();
                    //On essaye de remettre en focus la première colonne
                    var column = this.Columns[this.FirstTabColumnIndex];
                    // If Focus fails, the cell is made current so that the grid still points at
                    // it.
                    var currentcell = this.TryFindCell(this.SelectedItem, column);
                    //On force le focus on cliquant dessus sauf dans le cas d'un edit par défaut
                    if (currentcell != null && !currentcell.Focus())
                        //Il y avait un problème sur le Dg des lignes gestions des cessibilités des problèmes avec les méthodes Focus...
                        this.CurrentCell = new DataGridCellInfo(currentcell);
                }
            }
            //Annulation de l'Ajout d'un nouvel item
            //Lorsque l'on sort d'une ligne en erreur et que l'on ajoute une nouvelle ligne il y a une exception
            //dans le CurrentEditableCollectionView.AddNew car il est en IsB_SomethingChanged
            //La classe EditableAdapterBase est implémentéé sur la plupart des objets de l'application ajoutés au datagrid, mais pas seulement
            //certains objets peuvent être editables par = le système de IEditableObject avec isadding et isediting...
            else if (editableCollectionView.IsAddingNew)
            {
                var currentItem = base.CurrentItem as Lanlavik.Data.EditableAdapterBase;
                // An addition is cancelled only once its item reports a change. This avoids a
                // later AddNew failing on that item.
                if (currentItem != null && currentItem.EditState == Lanlavik.Data.EditState.Modified)
                    editableCollectionView.CancelNew();
            }
            base.OnExecutedCancelEdit(e);
        }

        /// <summary>
        /// Makes the last edited cell current again after a validation error. _replaceCellInError
        /// stays set for the whole change so that the handlers know the cell is being restored, and
        /// finally always clears it.
        /// </summary>
        private void ReplaceCellInError()
        {
            if (this.LastCell != null)
            {
                //A cause du OnSelectedCellsChanged DataGrid remplace la CuttentCell courante 
                //par la CurrentCell automatique suit à la génération d'un erreur
                //on perd donc la CurrentCell automatique !!! pour remplacer cette cellule
                // un événement OnSelectedCellsChanged pour spécifier que la cellule en cours doit
                //rester courante
                this._replaceCellInError = true;
                try
                {

                    var lastCell = this.LastCell;
                    var cell = new DataGridCellInfo(lastCell);

                    // The remembered begin-edit cell is cleared, so the restored cell is not taken
                    // for a new edit.
                    this._lastCellBeginEdit = null;
                    if (!this.CurrentCell.Equals(cell))
                    {
                        this.CurrentCell = cell;
                        //A cause du CancelEdit sur l'erreur la cellule passe en IsEditing = false
                        //donc avec Focus() la cellule n'est pas mis en relief pour remédier à ce problème on
                        //fait un appel asynchrone afin de laisser le temps au DataGrid de finir le Cancepwion d'EditItem
                        if (this.CurrentCellContainerFromBase != null)
                            Lanlavik.Windows.ApplicationBase.Current.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    // Send priority runs the call ahead of other queued work once
                                    // the cancel has unwound. The editing element is focused, so
                                    // the cell is shown as editing.
                                    this.CurrentCellContainerFromBase.EditingElement.Focus();
                                }), System.Windows.Threading.DispatcherPriority.Send);
                    }
                }
                finally
                {
                    this._replaceCellInError = false;
                }
            }
        }
        /// <summary>
        /// Decides whether a row edit may end. It runs on every change of row.
        /// </summary>
        protected override void OnRowEditEnding(DataGridRowEditEndingEventArgs e)
        {
            base.OnRowEditEnding(e);
            //Dans le cas du clique sur le header de la ligne en placehoder ou lors d'un tab au dernier niveau
            if (this.CurrentCell.Item == DependencyProperty.UnsetValue)
            {
                e.Cancel = !this._isLastColumnTabOfAddingItem;
                this._isLastColumnTabOfAddingItem = false;
                return;
            }
            var editableItem = e.Row.Item as Lanlavik.Data.EditableAdapterBase;
            if (editableItem != null && editableItem.IsAdding && e.EditAction == DataGridEditAction.Commit)
            {
                // A new row left without any change is cancelled instead of committed.
                if (!editableItem.IsModifying)
                {
                    //Si l'on QUITE une ligne vièrge on annule
                    editableItem.CancelEdit();
                }
                //Si la ligne est en cours d'ajout et que l'on la valide on termine l'ajout
                //Ce gestionnaire est appelé en permanence dès qu'il y a un changement de ligne
                //dans le cas où la ligne est saisie et que l'on change c'est celle ci que l'on valide
                else if (this.CurrentCell.Item != DependencyProperty.UnsetValue //Dans le cas du clique sur le header de la ligne en placehoder
                    //Dans le cas où l'on finit par la dernière colonne le test suivant (this.CurrentCell.Item != Binding.DoNothing) 
                    //devient faux vu que l'on sort de l'element
                    || this._isLastColumnTabOfAddingItem)
                {
                    // While the faulty cell is being restored the commit is refused, so the row
                    // stays in edit.
                    if (this._replaceCellInError)
                    {
                        e.Cancel = true;
                        return;
                    }
                    this._isLastColumnTabOfAddingItem = false;
                    editableItem.EndEdit();
                }
            }
        }
        /// <summary>
        /// The base class's non-public current cell container, read through reflection. It can be
        /// null.
        /// </summary>
        internal DataGridCell CurrentCellContainerFromBase
        {
            get
            {
                return _piCurrentCellContainer.GetValue(this, null) as DataGridCell;
            }
            private set
            {
                _piCurrentCellContainer.SetValue(this, value, null);
            }
        }
        #endregion
        #region CanUserGroupColumns DP

        public bool CanUserGroupColumns
        {
            get { return (bool)this.GetValue(ExtendedDataGrid.CanUserGroupColumnsProperty); }
            set { this.SetValue(ExtendedDataGrid.CanUserGroupColumnsProperty, value); }
        }
        #endregion CanUserGroupingColumn
        #region CanUserFilterColumns DP
        private void InitializeAllColumnParams()
        {
            foreach (IExtendedDataGridColumn column in this.Columns)
                InitializeColumnParam(column as IExtendedDataGridColumnWithParam);
        }

        private static void InitializeColumnParam(IExtendedDataGridColumnWithParam column)
        {
            if (column == null)
                return;
            column.InitializeColumnParam();
        }

        public bool CanUserFilterColumns
        {
            get { return (bool)this.GetValue(ExtendedDataGrid.CanUserFilterColumnsProperty); }
            set { this.SetValue(ExtendedDataGrid.CanUserFilterColumnsProperty, value); }
        }

        /// <summary>
        /// Changing the filter capability initialises each column's parameters again and rebuilds
        /// the grid's actions. Columns that do not take parameters are skipped.
        /// </summary>
        private static void OnCanUserFilterColumnsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dg = d as ExtendedDataGrid;
            if (dg == null)
                return;
            dg.InitializeAllColumnParams();
            dg.BuildInternalActions();
        }

        #endregion

        #region Keyboard/Mouse Event

        protected override void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
        {
            base.OnCellEditEnding(e);
        }


        bool IsAddingNewItem { get { return base.EditableItems.IsAddingNew; } }
        bool IsEditingRowItem { get { return base.EditableItems.IsEditingItem; } }

        #endregion
        #endregion

        /// <summary>
        /// The setter stores the value only when it is a different instance.
        /// </summary>
        private DataGridCell LastCell { 
            get { return this._lastCell; } 
            set
            {
                if (!object.ReferenceEquals(this._lastCell, value))
                {
                    this._lastCell = value;
                }
            } 
        }
    }
}
