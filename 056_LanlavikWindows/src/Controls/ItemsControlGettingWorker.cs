using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using System.Diagnostics;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Internal class to scroll to a HierarchicalItemsControl sub driectory item 
    /// </summary>
    internal class ItemsControlGettingWorker
    {
        /// <summary>
        /// Delegate used by the ScrollIntoViewCallback CallBack this delegate is used when the control generation was completed for the control
        /// </summary>
        /// <param name="item"></param>
        internal delegate void BringIntoViewCallback(FrameworkElement item);
        /// <summary>
        /// Delegate used by the ScrollIntoViewCallback CallBack
        /// </summary>
        /// <param name="parentItem"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        internal delegate bool ScrollIntoViewCallback(ItemsControl parentItem, object item);

        /// <summary>
        /// Manage the backgroundLauncheroperation which scroll the control the correct item the control 
        /// </summary>
        private DispatcherOperation _scrollLauncherOperation = null;
        /// <summary>
        /// Protected Path to the item to scroll in
        /// </summary>
        private Queue<object> _path = null;
        /// <summary>
        /// Currenly managed item
        /// </summary>
        private ItemsControl _currentItemContainer = null;
        /// <summary>
        /// Local bringIntoView delegate
        /// </summary>
        private readonly BringIntoViewCallback _bringIntoViewCallback;
        /// <summary>
        /// Local scrollIntoView delegate
        /// </summary>
        private readonly ScrollIntoViewCallback _scrollIntoViewCallBack;
        /// <summary>
        /// the gettingWorker's owner
        /// </summary>
        private ItemsControl _owner = null;
        /// <summary>
        /// Stores if the ScrollIntoView is returning a request
        /// </summary>
        private bool _inScrollIntoViewRequest = false;
        /// <summary>
        /// The background Dispatcher operation which manage the call of GetContainer method 
        /// </summary>
        private DispatcherOperation _getContainerLauncherOperation = null;
        /// <summary>
        /// Create an ItemsControlGettingWorker object
        /// </summary>
        /// <param name="owner">parent worker</param>
        /// <param name="scrollIntoViewCallBack"></param>
        /// <param name="bringIntoViewCallback"></param>
        internal ItemsControlGettingWorker(ItemsControl owner, ScrollIntoViewCallback scrollIntoViewCallBack, BringIntoViewCallback bringIntoViewCallback)
        {
            _owner = owner;
            _scrollIntoViewCallBack = scrollIntoViewCallBack;
            _bringIntoViewCallback = bringIntoViewCallback;
        }
        /// <summary>
        /// Path getter/setter
        /// </summary>
        internal Queue<object> Path
        {
            get
            {
                return _path;
            }
            set
            {
                // A new path clears the current container and aborts pending dispatcher work
                // before the walk starts, so an old walk cannot continue on a stale container.
                // Assigning the same queue instance again does nothing, even if its content
                // changed.
                if (value != _path)
                {
                    //Force get currentItems control to be reseted
                    this.CurrentItemsControl = null;
                    CurrentObservatedGenerator = null;
                    //If any stop all last operation
                    StopAllLaunchers();
                    _path = value;
                    if (_path != null)
                    {
                        // The walk starts from the owner, because CurrentItemsControl falls back
                        // to it once the current container is cleared.
                        GetContainer();
                    }
                }
            }
        }
        /// <summary>
        /// the curremt itemsControl managed
        /// </summary>
        internal ItemsControl CurrentItemsControl
        {
            get
            {
                if (_currentItemContainer != null)
                {
                    return _currentItemContainer;
                }
                return _owner;
            }
            set
            {
                if(value != _currentItemContainer)
                {
                    // The status handler is detached from the previous generator; otherwise
                    // changes in a container no longer walked would keep re-entering GetContainer.
                    CurrentObservatedGenerator = null;
                    _currentItemContainer = value;
                }
            }
        }
        /// <summary>
        /// Debug mode
        /// </summary>
        internal static bool IsDebugMode { get; set; }
        private void StopAllLaunchers()
        {
            StopLauncher(_getContainerLauncherOperation);
            StopLauncher(_scrollLauncherOperation);
        }

        private static void StopLauncher(DispatcherOperation op)
        {
            if (op != null)
            {
                op.Abort();
                op = null;
            }
        }

        /// <summary>
        /// Walks the path one level at a time and consumes each entry once its container exists.
        /// When the path is empty, the bring-into-view callback gets the last container reached;
        /// this is the field, not the owner fallback, so it is null when no level was reached.
        /// </summary>
        private void GetContainer()
        {
            // While the scroll callback runs, the walk is deferred to Loaded priority rather than
            // re-entered. If a deferred call is already queued, this call is not deferred again
            // and runs at once.
            if (_inScrollIntoViewRequest)
            {
                if (_getContainerLauncherOperation == null)
                {
                    _getContainerLauncherOperation = _owner.Dispatcher.BeginInvoke(new Action<ItemsControlGettingWorker>(delegate(ItemsControlGettingWorker worker)
                        {
                            worker._getContainerLauncherOperation = null;
                            worker.GetContainer();
                        }), DispatcherPriority.Loaded, this);
                    return;
                }
            }
            if (IsDebugMode)
            {
                Debug.WriteLine("GetContainer");
            }
            // A queued scroll request belongs to the previous step, so it is aborted before the
            // next step is decided.
            if (_scrollLauncherOperation != null)
            {
                if (_scrollLauncherOperation.Status == DispatcherOperationStatus.Pending)
                {
                    _scrollLauncherOperation.Abort();
                }
            }
            //Cancel all pending operation
            _scrollLauncherOperation = null;
            if (_path.Count == 0)
            {
                _bringIntoViewCallback.Invoke(_currentItemContainer);
                //Clean the current item if it is not in a scrollRequest - Reduce call time
                if (!_inScrollIntoViewRequest)
                {
                    this.CurrentItemsControl = null;
                }
            }
            else
            {
                // Lazily loaded containers are asked to load their children. The container looked
                // up below may appear only later, and the generator status handler then picks it
                // up.
                IItemContainerSubItemsLoadable loadable = (CurrentItemsControl as IItemContainerSubItemsLoadable);
                if(loadable != null)
                {
                    loadable.AsyncLoadSubItems(true);
                }
                
                object item = _path.First<object>();
                // ContainerFromItem returns null until the generator has produced the item's
                // container. Only a HeaderedItemsControl container counts as a reached level.
                HeaderedItemsControl it = CurrentItemsControl.ItemContainerGenerator.ContainerFromItem(item) as HeaderedItemsControl;
                if (it == null)
                {
                    // The generator is observed so that a later status change retries the lookup.
                    // A Background-priority request to scroll the item into view is queued so the
                    // container gets generated.
                    if (CurrentObservatedGenerator == null)
                    {
                        CurrentObservatedGenerator = CurrentItemsControl.ItemContainerGenerator;
                    }
                    _scrollLauncherOperation = _owner.Dispatcher.BeginInvoke(new Action<object>(ScrollIntoViewRequest), DispatcherPriority.Background, item);
                }
                else
                {
                    // The container was found: descend into it, consume the path entry and go on
                    // to the next level. The recursion depth equals the number of levels already
                    // realized.
                    CurrentItemsControl = it;
                    _path.Dequeue();
                    GetContainer();
                }
            }
        }

        /// <summary>
        /// Runs the scroll callback with the re-entrancy flag set. A true result retries the walk
        /// at once, and the flag is cleared even if the callback throws.
        /// </summary>
        private void ScrollIntoViewRequest(object node)
        {
            _inScrollIntoViewRequest = true;
            try
            {
                _scrollLauncherOperation = null;

                if (_scrollIntoViewCallBack.Invoke(CurrentItemsControl, node))
                {
                    GetContainer();
                }
            }
            finally
            {
                _inScrollIntoViewRequest = false;
            }
        }

        private System.Windows.Controls.ItemContainerGenerator _currentObservatedGenerator;
        private System.Windows.Controls.ItemContainerGenerator CurrentObservatedGenerator
        {
            get
            {
                return _currentObservatedGenerator;
            }
            set
            {
                if (value != _currentObservatedGenerator)
                {
                    if (_currentObservatedGenerator != null)
                    {
                        _currentObservatedGenerator.StatusChanged -= new EventHandler(ItemContainerGenerator_StatusChanged);
                    }
                    _currentObservatedGenerator = value;
                    if (_currentObservatedGenerator != null)
                    {
                        _currentObservatedGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
                    }
                }
            }
        }
        /// <summary>
        /// Every status change of the observed generator retries the walk, until the container
        /// appears or the path or current container changes.
        /// </summary>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            if (IsDebugMode)
            {
                Debug.WriteLine("ItemContainerGenerator_StatusChanged");
            }
            GetContainer();
        }
    }
}
