/*
 * ListView whose selection follows the items' current position and is checked beforehand through a
 * cancelable SelectionChanging event. Mouse presses and assignments to the new SelectedIndex and
 * SelectedItem members build ListViewItemSelectionChangingEventArgs holding item containers.
 * OnSelectionChanging cancels the change when pending edits cannot be pushed to the source or the
 * collection view refuses to move its current item. The class also creates ExtendedListViewItem
 * containers, gives each one a Uid, and offers focus-prediction helpers for moving within a
 * wrapped line of items.
 */
using System;
using System.Windows;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Media;
using System.Globalization;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedListView : ListView
    {

        #region Variables

        /// <summary>
        /// Non-public ListBox method found by reflection once for the type; UpdateAnchor invokes
        /// it.
        /// </summary>
        static readonly MethodInfo _UpdateAnchorAndActionItem;
        UIElement _lastFocusedControl;

        #endregion Variables

        #region Constructor

        static ExtendedListView()
        {
            _UpdateAnchorAndActionItem = typeof(ListBox).GetMethod("UpdateAnchorAndActionItem", BindingFlags.Instance | BindingFlags.NonPublic);
            Type ownerType = typeof(ExtendedListView);
            // IsSynchronizedWithCurrentItem defaults to true for this type, which the
            // synchronization in OnSelectionChanged depends on.
            System.Windows.Controls.Primitives.Selector.IsSynchronizedWithCurrentItemProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(true));
        }

        #endregion Constructor

        #region Methods

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ExtendedListViewItem();
        }

        internal void UpdateAnchor()
        {
            // ItemsControl.ItemInfo is internal, so an instance is created without running any
            // constructor, with its fields left at defaults, and passed to
            // UpdateAnchorAndActionItem.
            Type type = typeof(ItemsControl).Assembly.GetType("System.Windows.Controls.ItemsControl+ItemInfo");
            object instance = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
            _UpdateAnchorAndActionItem.Invoke(this, new object[] { instance });
        }

        internal bool IsRightmostItem(ListBoxItem container)
        {
            // An item is rightmost when it is the last in the view or when nothing can take focus
            // to its right, as at the end of a wrapped line; ItemCollection derives from
            // CollectionView, so the cast supplies the count.
            return (ItemContainerGenerator.IndexFromContainer(container) == ((System.Windows.Data.CollectionView)Items).Count - 1
                || container.PredictFocus(FocusNavigationDirection.Right) == null);
        }

        internal bool IsLeftmostItem(ListBoxItem container)
        {
            return (container.PredictFocus(FocusNavigationDirection.Left) == null);
        }

        internal bool IsTopmostItem(ListBoxItem container)
        {
            return container.PredictFocus(FocusNavigationDirection.Up) == null;
        }

        internal bool IsBottommostItem(ListBoxItem container)
        {
            return container.PredictFocus(FocusNavigationDirection.Down) == null;
        }

        /// <summary>
        /// Steps left through predicted focus targets until IsLeftmostItem holds, then focuses and
        /// returns that item; a container already at the line start is returned as is.
        /// </summary>
        internal ListBoxItem MoveSelectionToLineStart(ListBoxItem container)
        {
            ListBoxItem result = container;
            while (!IsLeftmostItem(result))
                result = result.PredictFocus(FocusNavigationDirection.Left) as ListBoxItem;
            result.Focus();
            return result;
        }

        /// <summary>
        /// Mirror of MoveSelectionToLineStart, stepping right until IsRightmostItem holds.
        /// </summary>
        internal ListBoxItem MoveSelectionToLineEnd(ListBoxItem container)
        {
            ListBoxItem result = container;
            while (!IsRightmostItem(result))
                result = result.PredictFocus(FocusNavigationDirection.Right) as ListBoxItem;
            result.Focus();
            return result;
        }

        private bool OKToChangeCurrent()
        {
            // Tells whether the items' current position may move now; OnSelectionChanging cancels
            // the change when it may not.
            return CollectionViewHelper.OKToChangeCurrent(Items);
        }

        /// <summary>
        /// Climbs the visual tree to the nearest ListViewItem, returning the control itself if it
        /// is one, or null at the root.
        /// </summary>
        private ListViewItem GetItemFromControl(Control control)
        {
            DependencyObject parent = control;
            ListViewItem itemContainer = control as ListViewItem;

            while (parent != null && itemContainer == null)
            {
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);
                itemContainer = parent as ListViewItem;
            }

            return itemContainer;
        }

        /// <summary>
        /// Raises the System.Windows.Controls.Primitives.Selector.SelectionChanged
        ///  event
        /// </summary>
        /// <param name="e">A System.Windows.Controls.SelectionChangedEventArgs that contains the event data.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // In single selection the selection follows the items' current item. When the two
            // differ, SelectedItem is reset through this class's own setter, which runs the
            // SelectionChanging checks again.
            if (IsSynchronizedWithCurrentItem == true && SelectionMode == SelectionMode.Single)
            {
                if (SelectedItem != Items.CurrentItem)
                {
                    SelectedItem = Items.CurrentItem;
                    if (_lastFocusedControl != null)
                    {
                        ApplicationBase.Current.Dispatcher.BeginInvoke((Action)delegate
                        {
                            if (_lastFocusedControl != null)
                            {
                                _lastFocusedControl.Focus();
                                _lastFocusedControl = null;
                            }
                        }, DispatcherPriority.Send);
                    }
                }
            }
            base.OnSelectionChanged(e);
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            // Example: a list named Orders gives Uids Orders_ListViewItem_0, Orders_ListViewItem_1
            // and so on.
            int indexItem = ItemContainerGenerator.IndexFromContainer(element);
            ((UIElement)element).Uid = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}_ListViewItem_{1}", Name, indexItem);

            // The ancestor DisplayDataItemsControl is looked up only after load; the container is
            // marked when its item is in RealSelectedItems and explicitly unmarked otherwise, so
            // no earlier mark stays behind.
            if(IsLoaded)
            {
                DisplayDataItemsControl parentDataGrid = ExtendedVisualTreeHelper.GetParentByType<DisplayDataItemsControl>(this);
                if (parentDataGrid != null)
                {
                    if (parentDataGrid.RealSelectedItems.Contains(item))
                    {
                        DisplayDataItemsControl.SetIsMultipleSelectedItem(element, true);
                    }
                    else
                    {
                        DisplayDataItemsControl.SetIsMultipleSelectedItem(element, false);
                    }
                }
            }
        }

        #endregion Methods

        #region SelectionChanging

        /// <summary>
        /// Occurs when the selection changes, before the new selection is applied.
        /// </summary>
        public event ListViewItemSelectionChangingEventHandler SelectionChanging;

        /// <summary>
        /// Gets or sets the index of the currently selected item. This is a dependency property.
        /// </summary>
        public new Int32 SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                // The args compare containers, not data items: the container of the current
                // selection against the container at the new index. The event is raised only when
                // these differ, and the base index is set only if Cancel stays false. Ungenerated
                // containers come back null, so two of them compare equal and skip the event.
                ListViewItemSelectionChangingEventArgs args = new ListViewItemSelectionChangingEventArgs(new object[] { ItemContainerGenerator.ContainerFromItem(SelectedItem) }, new object[] { ItemContainerGenerator.ContainerFromIndex(value) });
                if (args.RemovedItems[0] != args.AddedItems[0])
                    OnSelectionChanging(args);
                if (args.Cancel == false)
                    base.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the logical (or data) item corresponding to the index of the current selection. This is a dependency property.
        /// </summary>
        public new Object SelectedItem
        {
            get { return base.SelectedItem; }
            set
            {
                // Same scheme as SelectedIndex, using the container of the new item.
                ListViewItemSelectionChangingEventArgs args = new ListViewItemSelectionChangingEventArgs(new object[] { ItemContainerGenerator.ContainerFromItem(SelectedItem) }, new object[] { ItemContainerGenerator.ContainerFromItem(value) });
                if (args.RemovedItems[0] != args.AddedItems[0])
                    OnSelectionChanging(args);
                if (args.Cancel == false)
                    base.SelectedItem = value;
            }
        }

        /// <summary>
        /// Occurs when the selection changes, before the new selection is applied.
        /// </summary>
        protected virtual void OnSelectionChanging(ListViewItemSelectionChangingEventArgs e)
        {
            // Pending edits in the focused element are pushed to the source first. If that fails,
            // or the current item may not change, the change is cancelled without raising
            // SelectionChanging. Otherwise handlers may still set Cancel themselves.
            if (BindingHelper.UpdateSourceFromFocusedElement() && OKToChangeCurrent())
            {
                if (SelectionChanging != null)
                {
                    SelectionChanging(this, e);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion SelectionChanging

        #region Mouse events

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            DependencyObject visual = e.OriginalSource as DependencyObject;

            // Find Listitem from mouse position
            object datacontext = null;
            // Climbs from the pressed element to its enclosing ListViewItem; an element that is
            // not a Visual ends the search.
            while (visual != null && datacontext == null)
            {
                datacontext = visual as ListViewItem;
                Visual visu = visual as Visual;
                if (visu != null)
                {
                    visual = System.Windows.Media.VisualTreeHelper.GetParent(visual);
                }
                else
                {
                    break;
                }
            }

            ListViewItem itemMouseOver = datacontext as ListViewItem;

            // Reacts only to containers of this list's own items.
            if (itemMouseOver != null && (Items.Contains(itemMouseOver.Content) || Items.Contains(datacontext)))
            {
                ListViewItemSelectionChangingEventArgs args = null;

                object[] toAdd = new object[0];
                object[] toRemove = new object[0];
                // Only single selection is checked; in other modes no args are built and the press
                // passes through. Pressing the item already selected adds nothing. Example: with A
                // selected, pressing B gives RemovedItems holding A's container and AddedItems
                // holding B's.
                if (SelectionMode == System.Windows.Controls.SelectionMode.Single)
                {
                    object containerSelected = ItemContainerGenerator.ContainerFromItem(SelectedItem);
                    if (containerSelected != datacontext)
                    {
                        toAdd = new object[] { datacontext };
                        if (containerSelected != null)
                        {
                            toRemove = new object[] { containerSelected };
                        }
                    }
                }

                if (toAdd.Length > 0 || toRemove.Length > 0)
                {
                    args = new ListViewItemSelectionChangingEventArgs(toRemove, toAdd);
                }

                if (args != null)
                {
                    OnSelectionChanging(args);
                    if (args.Cancel == true)
                    {
                        // Handling the preview event keeps the press from reaching the item, so
                        // the selection stays as it was.
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion Mouse events
    }
}
