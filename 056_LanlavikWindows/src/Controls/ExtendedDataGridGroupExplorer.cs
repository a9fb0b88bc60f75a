/*
 * Finds the chain of nested CollectionViewGroups that lead to an item in a grouped
 * ExtendedDataGrid, then opens those groups one level at a time so the item's row can be brought
 * on screen. A depth-first search over the grid's top-level generator builds a stack with the
 * outermost group on top. A nested worker consumes that stack through a chain of dispatcher
 * operations: it makes each group's container visible, expands its Expander, waits for layout,
 * then switches to the inner rows presenter's generator for the next level. When a group container
 * has not been generated yet, it calls the grid's scroll-into-view method and listens to the
 * generator's StatusChanged event to retry. Busy flags and stored operation handles keep steps in
 * order and are reset when a new path is set or Stop is called.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Microsoft.Windows.Controls.Primitives;
    using System.Windows.Data;

    using Lanlavik.Windows.Media;
    using Lanlavik.Windows.Data;
    using System.Windows.Automation.Provider;

    /// <summary>
    /// Each explorer owns a single worker for its grid, so a new search replaces the worker's path
    /// rather than running alongside an earlier one.
    /// </summary>
    internal class ExtendedDataGridGroupExplorer
    {
        #region Fields

        private readonly ExtendedDataGrid _dataGridOwner;
        private readonly DataGridRowGettingWorker _dataGridRowWorker;

        #endregion Fields

        #region Constructor

        public ExtendedDataGridGroupExplorer(ExtendedDataGrid dataGrid)
        {
            _dataGridOwner = dataGrid;
            // The worker gets the grid's own scroll method as its callback and uses it when a
            // group's container does not exist yet.
            _dataGridRowWorker = new DataGridRowGettingWorker(dataGrid, dataGrid.DataGridRowGettingWorker_ScrollIntoView);
        }

        #endregion Constructor

        #region Public Functions

        /// <summary>
        /// Does nothing when the grid is not grouping, is not loaded, or no group contains the
        /// item; only a null item is rejected.
        /// </summary>
        public void ExpandCollectionViewGroupsToItem(object item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (_dataGridOwner.IsGrouping && _dataGridOwner.IsLoaded)
            {
                // Example: with groups Country then City and the item under France > Paris, the
                // stack holds France on top and Paris beneath it, so the worker opens the outer
                // level first.
                Stack<CollectionViewGroup> collectionViewGroups = GetStackCollectionViewGroupToItem(_dataGridOwner, item);

                if (collectionViewGroups != null)
                {
                    _dataGridRowWorker.Launch(collectionViewGroups, item);
                }
            }
        }

        #endregion Public Functions

        #region Internal Functions

        /// <summary>
        /// Resets the worker's pending steps but keeps its path and current group.
        /// </summary>
        internal void Stop()
        {
            _dataGridRowWorker.Stop();
        }

        #endregion Internal Functions

        #region Private Functions

        /// <summary>
        /// Walks the grid's top-level generator items, skips anything that is not a group, and
        /// stops at the first group whose subtree holds the item; returns null when none does.
        /// </summary>
        private static Stack<CollectionViewGroup> GetStackCollectionViewGroupToItem(ItemsControl itemsControl, object searchItem)
        {
            Stack<CollectionViewGroup> collectionViewGroups = null;
            foreach (object obj in itemsControl.ItemContainerGenerator.Items)
            {
                CollectionViewGroup viewGroup = obj as CollectionViewGroup;

                if (viewGroup != null)
                {
                    // The out argument is reassigned on every call, so after a failed group it is
                    // null again and a null result reaches the caller when no group matches.
                    if (GetStackCollectionViewGroupToItem(viewGroup, searchItem, out collectionViewGroups))
                    {
                        break;
                    }
                }
            }

            return collectionViewGroups;
        }

        /// <summary>
        /// At a bottom-level group, membership is tested directly with Items.Contains; at a higher
        /// level it recurses into each subgroup, and on success pushes the current group after its
        /// child, so unwinding leaves the outermost group on top. With duplicate items the first
        /// matching branch wins.
        /// </summary>
        private static bool GetStackCollectionViewGroupToItem(CollectionViewGroup viewGroup, object searchItem, out Stack<CollectionViewGroup> stackCollectionViewGroups)
        {
            if (viewGroup != null)
            {
                if (viewGroup.IsBottomLevel)
                {
                    if (viewGroup.Items.Contains(searchItem))
                    {
                        stackCollectionViewGroups = new Stack<CollectionViewGroup>();
                        stackCollectionViewGroups.Push(viewGroup);
                        return true;
                    }
                }
                else
                {
                    foreach (object item in viewGroup.Items)
                    {
                        CollectionViewGroup subViewGroup = item as CollectionViewGroup;
                        if (subViewGroup != null)
                        {
                            if (GetStackCollectionViewGroupToItem(subViewGroup, searchItem, out stackCollectionViewGroups))
                            {
                                stackCollectionViewGroups.Push(viewGroup);
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached for a null group, a bottom-level group without the item, or a higher group
            // where no subgroup matched.
            stackCollectionViewGroups = null;
            return false;
        }

        #endregion Private Functions

        #region Internal Properties

        /// <summary>
        /// Exposes the worker so other code can read its state, such as CurrentGenerator.
        /// </summary>
        internal DataGridRowGettingWorker DataGridRowWorker
        {
            get { return _dataGridRowWorker; }
        }

        #endregion Internal Properties

        #region DataGridRowGettingWorker

        /// <summary>
        /// Drives the expansion walk as a state machine. The path stack, the current group and the
        /// current generator describe how far it has got, and each step queues the next one on the
        /// dispatcher instead of running synchronously, so layout and container generation can
        /// happen in between.
        /// </summary>
        internal class DataGridRowGettingWorker
        {
            #region DataGridRowScrollIntoViewCallback

            /// <summary>
            /// Returns true when the scroll request succeeded, which makes ScrollIntoViewRequest
            /// run GetContainer again.
            /// </summary>
            internal delegate bool ScrollIntoViewCallback(FrameworkElement root, ItemContainerGenerator parentGenerator, object item);

            #endregion DataGridRowScrollIntoViewCallback

            #region Fields

            // genrator accessible pour le curseur d'attente
            private ItemContainerGenerator _currentGenerator;

            // Contient l'arboressence des CollectionViewGroup a deplier pour arriver a l'element
            private Stack<CollectionViewGroup> _path;

            // indique que l'on est en cours de deplacement d'un element (que l'on ne doit pas relancer d'operation de localisation d'element)
            private bool _isMakingVisible = false;
            /// <summary>
            /// True from the moment an expander is opened until the Loaded-priority follow-up step
            /// runs; while it or _isMakingVisible is set, GetContainer returns at once so
            /// StatusChanged events cannot start a second step.
            /// </summary>
            private bool _isExpanderOpening = false;

            // fonction appele lorsqu' un element a ete trouve et doit etre affiche a l' ecran
            private readonly ScrollIntoViewCallback _scrollIntoViewCallBack;

            // Datagrid contenant les elements a afficher
            private readonly ExtendedDataGrid _dataGridOwner;

            // indique si nous somme dans une operation de ScrollIntoView
            private bool _inScrollIntoViewRequest = false;

            // element que l'on cherche a scroller
            private object _targetItem;

            // collection view group courant
            private CollectionViewGroup _currentCollectionViewGroup;

            /// <summary>
            /// Each field holds the pending operation of one kind of step so that StopAllLaunchers
            /// can reset it; the queued lambdas assign them when they schedule their follow-ups.
            /// </summary>
            private DispatcherOperation _getContainerLauncherOperation;
            private DispatcherOperation _scrollLauncherOperation;
            private DispatcherOperation _bringIntoViewInExpanderLauncherOperation;
            private DispatcherOperation _openExpanderLauncherOperation;
            private DispatcherOperation _findContainerLauncherOperation;
            private DispatcherOperation _nextNodeLauncherOperation;
            private DispatcherOperation _scrollToLeftEndLauncherOperation;

            /// <summary>
            /// The generator whose StatusChanged event is currently subscribed while a missing
            /// group container is awaited; the property setter moves the subscription.
            /// </summary>
            private ItemContainerGenerator _currentObservatedGenerator;

            #endregion Fields

            #region Constructor

            /// <summary>
            /// The worker is idle until Launch assigns a path.
            /// </summary>
            internal DataGridRowGettingWorker(ExtendedDataGrid dataGridOwner, ScrollIntoViewCallback scrollIntoViewCallBack)
            {
                _dataGridOwner = dataGridOwner;
                _scrollIntoViewCallBack = scrollIntoViewCallBack;
            }

            #endregion Constructor

            #region Internal Function

            /// <summary>
            /// The target is stored before Path because assigning a different path starts
            /// GetContainer at once, and its queued steps read _targetItem. Launching with the same
            /// stack instance does nothing, since the setter compares references.
            /// </summary>
            internal void Launch(Stack<CollectionViewGroup> path, object targetItem)
            {
                _targetItem = targetItem;
                Path = path;
            }

            /// <summary>
            /// Only resets the pending steps and flags; it does not clear the path, the current
            /// group or the generator subscription.
            /// </summary>
            internal void Stop()
            {
                StopAllLaunchers();
            }

            #endregion Internal Function

            #region Private functions

            /// <summary>
            /// Cancels every pending step and clears the busy flags those steps would have cleared.
            /// </summary>
            private void StopAllLaunchers()
            {
                // Without clearing these flags, GetContainer would keep returning early, because
                // the steps that reset them will never run.
                _isExpanderOpening = false;
                _isMakingVisible = false;
                DispatcherOperationUtils.Reset(ref _getContainerLauncherOperation);
                DispatcherOperationUtils.Reset(ref _scrollLauncherOperation);
                DispatcherOperationUtils.Reset(ref _bringIntoViewInExpanderLauncherOperation);
                DispatcherOperationUtils.Reset(ref _openExpanderLauncherOperation);
                DispatcherOperationUtils.Reset(ref _findContainerLauncherOperation);
                DispatcherOperationUtils.Reset(ref _nextNodeLauncherOperation);
                DispatcherOperationUtils.Reset(ref _scrollToLeftEndLauncherOperation);
            }

            /// <summary>
            /// Runs one step of the walk according to the current state. With the path empty, it
            /// finishes by expanding the last group and scrolling the target row into view. With a
            /// current group set, it opens that group's expander. Otherwise it peeks at the next
            /// group and either requests a scroll to generate its container or makes the container
            /// visible and pops it.
            /// </summary>
            private void GetContainer()
            {
                // An expander opening or a container being made visible is already waiting on the
                // dispatcher; that step will call GetContainer itself.
                if (_isExpanderOpening) return;
                if (_isMakingVisible) return;
                // Inside a scroll callback the step is deferred once to Loaded priority; if a
                // deferred call is already queued, this call falls through and runs immediately.
                if (_inScrollIntoViewRequest)
                {
                    // si pendant le reequest, scroll non finit, on stack une demande de get container apres completion de scroll
                    // (demande provoque par eve souvent et bloque tant que le scroll n'est pas fini
                    if (_getContainerLauncherOperation == null)
                    {
                        _getContainerLauncherOperation = _dataGridOwner.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action<DataGridRowGettingWorker>(worker =>
                        {
                            // Cleared before the rerun so that a later call made during another
                            // scroll request can queue again.
                            worker._getContainerLauncherOperation = null;
                            worker.GetContainer();
                        }), this);
                        return;
                    }
                }

                // Any pending scroll request is dropped because this step replaces it.
                DispatcherOperationUtils.Reset(ref _scrollLauncherOperation);

                // An empty path means every group has been popped, so only the innermost group, if
                // any, still needs handling.
                if (!_path.Any())
                // si l'expander n'a pas ete trouve on le scroll en lui meme pour forcer (la 1ere fois) sa generation
                {
                    // The current group here is the innermost group, popped in the last
                    // make-visible step.
                    if (CurrentCollectionViewGroup != null)
                    {
                        Expander expander = CurrentExpander;
                        CollectionViewGroup groupItem = CurrentCollectionViewGroup;
                        if (expander != null)
                        {
                            // BringIntoView (necessaire pour generation de l'expander en limite de l'ecran
                            expander.BringIntoView();
                            // Expands the group so its rows presenter and row containers can be
                            // generated.
                            expander.IsExpanded = true;

                            // Background priority is below layout priority, so the expanded
                            // content is laid out before the rows presenter is searched.
                            _bringIntoViewInExpanderLauncherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                            {
                                // The expander is looked up again from the captured group because
                                // CurrentCollectionViewGroup may already have been cleared below.
                                Expander expanderInstance = FindGroupExpander(groupItem);

                                if (expanderInstance != null)
                                {
                                    DataGridRowsPresenter rowPresenter = ExtendedVisualTreeHelper.FindVisualChild<DataGridRowsPresenter>(expanderInstance);

                                    if (rowPresenter != null)
                                    {
                                        ItemContainerGenerator generator = rowPresenter.ItemContainerGenerator as ItemContainerGenerator;

                                        if (generator != null)
                                        {
                                            // IndexOf gives -1 when the target is not in this
                                            // generator's items, and that value is passed on
                                            // unchanged.
                                            int itemIndex = generator.Items.IndexOf(_targetItem);
                                            rowPresenter.BringIndexIntoViewPublic(itemIndex);

                                            ExtendedDataGrid dg = rowPresenter.Owner as ExtendedDataGrid;
                                            if (dg != null)
                                            {
                                                // Moves focus to the first editable cell only when
                                                // the grid still asks for it and has focus; the
                                                // request flag is cleared only if setting the focus
                                                // succeeded.
                                                if (dg.NeedFocusInFirstCell && dg.IsFocused)
                                                {
                                                    if (dg.SetFocusOnFirstCellEditableFromColumn(dg.GetColumnByDisplayIndex(dg.GetFirstTabColumnIndexFromItem(dg.SelectedItem))))
                                                    {
                                                        dg.NeedFocusInFirstCell = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }));
                        }
                    }

                    // Outside a scroll request the finished group is cleared, and the setter also
                    // drops the generator subscription; inside one, the group is kept for the
                    // rerun.
                    if (!_inScrollIntoViewRequest)
                    {
                        CurrentCollectionViewGroup = null;
                    }

                    return;
                }

                // A group popped from the path but not yet expanded: its expander is opened in a
                // queued step.
                if (CurrentCollectionViewGroup != null)
                {
                    Action workAction = new Action(() =>
                    {
                        Expander groupExpander = CurrentExpander;

                        if (groupExpander != null)
                        {
                            // BringIntoView (necessaire pour generation de l'expander en limite de l'ecran
                            groupExpander.BringIntoView();

                            groupExpander.IsExpanded = true;
                            // Blocks other GetContainer calls until the follow-up step below has
                            // looked for the inner rows presenter.
                            _isExpanderOpening = true;

                            /* ouverture expander necessite un layout passe par un reaffichage visible a l'ecran,
                            * on ne peut donc pas s'aider du onloaded
                            */
                            Action workAction2 = new Action(() =>
                            {
                                // The flag is cleared first so that the recursive GetContainer
                                // call is not rejected.
                                _isExpanderOpening = false;
                                DataGridRowsPresenter rowPresenter = ExtendedVisualTreeHelper.FindVisualChild<DataGridRowsPresenter>(groupExpander);

                                if (rowPresenter != null)
                                {
                                    // Descends one level: containers for the next path entry are
                                    // now looked up in this expander's inner generator. If no rows
                                    // presenter is found, nothing is queued and the walk waits for
                                    // another trigger.
                                    CurrentGenerator = rowPresenter.ItemContainerGenerator as ItemContainerGenerator;
                                    // Clearing the group makes the next call take the peek branch
                                    // for the following path entry, or the finishing branch when
                                    // the path is empty.
                                    CurrentCollectionViewGroup = null;
                                    GetContainer();
                                }
                            });

                            // Queued at Loaded priority so it runs after the layout pass started
                            // by setting IsExpanded.
                            _findContainerLauncherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(workAction2, DispatcherPriority.Loaded);
                        }
                    });

                    // Opening is deferred to Background priority so pending layout of the previous
                    // level finishes first.
                    _openExpanderLauncherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(workAction, DispatcherPriority.Background);
                    return;
                }

                // Peek, not Pop: the group stays on the path until its container exists and has
                // been made visible.
                CollectionViewGroup nextCollectionViewGroup = _path.Peek();
                GroupItem groupItemTemp = ConvertToGroup(nextCollectionViewGroup);

                // No container yet, which with a virtualizing presenter means the group is not
                // realized; a scroll is needed to generate it.
                if (groupItemTemp == null)
                {
                    // documente comme cela doit toujours etre une instance header (ou null): 
                    //http://msdn.microsoft.com/en-us/library/system.windows.controls.itemscontrol.containerfromitem(v=vs.110).aspx

                    if (CurrentObservatedGenerator == null)
                    {
                        // The current generator is watched only when none is watched already, so a
                        // StatusChanged event after generation re-enters GetContainer.
                        CurrentObservatedGenerator = CurrentGenerator;
                    }

                    // The scroll runs at Background priority with the group as its argument.
                    _scrollLauncherOperation = _dataGridOwner.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<object>(ScrollIntoViewRequest), nextCollectionViewGroup);
                }
                else
                {
                    // ne pousse plus le pop interne pour ralentir un peu et donner le temps au scroll de remplir l'ecran
                    DataGridRowsPresenter rowsPresenter = ExtendedVisualTreeHelper.FindVisualChild<DataGridRowsPresenter>(_dataGridOwner);

                    if (rowsPresenter != null)
                    {
                        // Scrolls only when the group is not already visible to the user, using a
                        // rectangle the size of the viewport.
                        if (!UIHelper.IsUserVisible(groupItemTemp, rowsPresenter))
                        {
                            rowsPresenter.MakeVisible(groupItemTemp, new Rect(new Size(rowsPresenter.ViewportWidth, rowsPresenter.ViewportHeight)));
                        }

                        // Blocks other GetContainer calls until the queued step has popped the
                        // group.
                        _isMakingVisible = true;
                        _nextNodeLauncherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                        {
                            _isMakingVisible = false;
                            // The popped group becomes current, so the following GetContainer
                            // opens its expander.
                            CurrentCollectionViewGroup = _path.Pop();
                            GetContainer();
                            // After the step, the view is scrolled fully left unless the grid has
                            // a valid current cell.
                            _scrollToLeftEndLauncherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                            {
                                if (!_dataGridOwner.CurrentCell.IsValid)
                                {
                                    _dataGridOwner.InternalScrollHost.ScrollToLeftEnd();
                                }
                            }));
                        }));
                    }
                }
            }

            /// <summary>
            /// Resolved again on each read against CurrentGenerator, so it reflects the generator
            /// of the level being walked.
            /// </summary>
            private Expander CurrentExpander
            {
                get { return FindGroupExpander(CurrentCollectionViewGroup); }
            }

            private Expander FindGroupExpander(CollectionViewGroup collectionViewGroup)
            {
                Expander expander = null;
                GroupItem groupItem = ConvertToGroup(collectionViewGroup);

                if (groupItem != null)
                {
                    expander = GroupItemHelper.GetExpander(groupItem);
                }

                return expander;
            }

            /// <summary>
            /// Looks the group up in CurrentGenerator, which is the grid's generator at the top
            /// level and an expander's inner generator deeper down; a container that is not a
            /// GroupItem gives null.
            /// </summary>
            private GroupItem ConvertToGroup(CollectionViewGroup collectionViewGroup)
            {
                return CurrentGenerator.ContainerFromItem(collectionViewGroup) as GroupItem;
            }

            /// <summary>
            /// The flag set for the duration of the callback makes any nested GetContainer defer
            /// itself, and the finally block clears it even if the callback throws.
            /// </summary>
            private void ScrollIntoViewRequest(object node)
            {
                _inScrollIntoViewRequest = true;

                #region Safe Code

                try
                {
                #endregion Safe Code

                    // Cleared because this operation is the one now running.
                    _scrollLauncherOperation = null;

                    // si l'operation a reussi on relance tout depuis le debut (chargement rapide des collectionGroup deja trouves)
                    if (_scrollIntoViewCallBack(_dataGridOwner, CurrentGenerator, node))
                    {
                        // On success the walk restarts from the current state; because the flag is
                        // still set, this call queues itself at Loaded priority, and if one is
                        // already queued, it runs at once.
                        GetContainer();
                    }

                #region Safe Code

                }
                finally
                {
                #endregion Safe Code

                _inScrollIntoViewRequest = false;

                #region Safe Code

                }
                #endregion Safe Code
            }

            #endregion Private Functions

            #region ItemContainerGenerator_StatusChanged
            
            /// <summary>
            /// Each status change of the watched generator retries the step, but only while the
            /// grid still has group descriptions.
            /// </summary>
            private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
            {
                if (IsDebugMode)
                {
                }

                if (_dataGridOwner.Items.GroupDescriptions.Any())
                {
                    GetContainer();
                }
            }

            #endregion ItemContainerGenerator_StatusChanged

            #region IsDebugMode

            /// <summary>
            /// Static, so the value is shared by all workers.
            /// </summary>
            internal static bool IsDebugMode { set; get; }

            #endregion IsDebugMode

            #region Private Properties

            /// <summary>
            /// Moving the subscription from the old generator to the new one means the handler is
            /// attached to at most one generator; assigning the same value does nothing, so it is
            /// never attached twice.
            /// </summary>
            private ItemContainerGenerator CurrentObservatedGenerator 
            {
                get { return _currentObservatedGenerator; }
                set
                {
                    if (_currentObservatedGenerator != value)
                    {
                        if (_currentObservatedGenerator != null)
                        {
                            _currentObservatedGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
                        }

                        _currentObservatedGenerator = value;

                        if (_currentObservatedGenerator != null)
                        {
                            _currentObservatedGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
                        }
                    }
                }
            }

            #endregion Private Properties

            #region Internal Properties

            /// <summary>
            /// Set to the grid's generator whenever a new path is assigned, and replaced by an
            /// inner generator at each level the walk descends.
            /// </summary>
            internal ItemContainerGenerator CurrentGenerator
            {
                set
                {
                    _currentGenerator = value;
                }
                get { return _currentGenerator; }
            }

            /// <summary>
            /// Compared by reference: a different stack clears the current group, resets pending
            /// steps, restarts from the grid's top-level generator and runs the first step; a null
            /// path only stops the walk.
            /// </summary>
            internal Stack<CollectionViewGroup> Path
            {
                set
                {
                    // on ne fait rien si identique au parametrage actuel
                    if (value != _path)
                    {
                        CurrentCollectionViewGroup = null;
                        StopAllLaunchers();
                        _path = value;
                        _currentGenerator = _dataGridOwner.ItemContainerGenerator;

                        if (_path != null)
                        {
                            GetContainer();
                        }
                    }
                }
                get
                {
                    return _path;
                }
            }

            /// <summary>
            /// Changing the group drops the generator subscription, so StatusChanged events from
            /// the previous level no longer trigger steps.
            /// </summary>
            internal CollectionViewGroup CurrentCollectionViewGroup
            {
                get
                {
                    if (_currentCollectionViewGroup != null)
                    {
                        return _currentCollectionViewGroup;
                    }
                    return null;
                }
                set
                {
                    if (_currentCollectionViewGroup != value)
                    {
                        CurrentObservatedGenerator = null;
                        _currentCollectionViewGroup = value;
                    }
                }
            }

            #endregion Internal Properties
        }

        #endregion DataGridRowGettingWorker
    }
}
