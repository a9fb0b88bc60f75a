using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// list View item based on ListViewItem
	/// </summary>
    public class ExtendedListViewItem : ListViewItem
    {
        #region Constants

        /// <summary>
        /// Identifies the MouseDownCanExecute routed event.
        /// </summary>
        public static readonly RoutedEvent MouseDownCanExecuteEvent = EventManager.RegisterRoutedEvent("MouseDownCanExecute", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExtendedListViewItem));

        #endregion Constants

        #region Events

        /// <summary>
        /// Occurs when a mouse button is pressed and before the focus set on the row.
        /// </summary>
        public event RoutedEventHandler MouseDownCanExecute
        {
            add { AddHandler(MouseDownCanExecuteEvent, value); }
            remove { RemoveHandler(MouseDownCanExecuteEvent, value); }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Raise the MouseLeftButtonDown on the ListViewItem
        /// </summary>
        /// <param name="e">Event args to raise</param>
        public void RaiseMouseLeftDownEvent(MouseButtonEventArgs e)
        {
            OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Called before the PreviewMouseLeftButtonDown event occurs.
        /// </summary>
        /// <param name="e">Event Args</param>.
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            // Nothing is raised when an earlier handler already consumed the press.
            if(!e.Handled)
            {
                RoutedEventArgs evt = new RoutedEventArgs(MouseDownCanExecuteEvent);
                // Listeners mark this event handled to veto the click before the row gains focus
                // or selection.
                RaiseEvent(evt);
                if (!evt.Handled)
                {
                    // Rows hosted inside a DisplayDataItemsControl leave selection to that
                    // control; only standalone rows select themselves here.
                    System.Windows.DependencyObject parent = ExtendedVisualTreeHelper.GetParentByType(typeof(DisplayDataItemsControl), this);
                    if (parent == null)
                    {
                        IsSelected = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }

        }

        #endregion Methods
    }
}
