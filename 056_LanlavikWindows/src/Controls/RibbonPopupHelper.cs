/*
 * Lets markup mark a Popup so that releasing the left mouse button inside it closes it: setting
 * the attached ClosePopup value to true subscribes a tunnelling handler, false removes it, and the
 * handler posts the close to the dispatcher.
 */
namespace Lanlavik.Windows.Controls
{
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Threading;

    public static class RibbonPopupHelper
    {
        public static readonly DependencyProperty ClosePopupProperty =
DependencyProperty.RegisterAttached("ClosePopup", typeof(bool), typeof(RibbonPopupHelper), new UIPropertyMetadata(false, ClosePopupPropertyChanged));

        public static bool GetClosePopup(DependencyObject obj)
        {
            return (bool)obj.GetValue(ClosePopupProperty);
        }

        public static void SetClosePopup(DependencyObject obj, bool value)
        {
            obj.SetValue(ClosePopupProperty, value);
        }

        private static void ClosePopupPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var popup = sender as Popup;
            if (popup != null)
            {
                if ((bool)e.NewValue)
                {
                    // WPF calls this only when the value really changes, so repeated true
                    // assignments never stack a second subscription.
                    popup.PreviewMouseLeftButtonUp += popup_PreviewMouseLeftButtonUp;
                }
                else
                {
                    popup.PreviewMouseLeftButtonUp -= popup_PreviewMouseLeftButtonUp;
                }
            }
        }

        private static void popup_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var popup = sender as Popup;
            if (popup != null)
            {
                // Deferred so the release finishes routing to the clicked element before IsOpen
                // becomes false.
                Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() => popup.IsOpen = false));
            }
        }
    }
}
