/*
 * Shows a lookup's content in a popup placed under the lookup control and implements IUILookupHost
 * without blocking. Show opens the popup and returns DialogResult.None at once, and Close just
 * clears IsOpen. While the popup is open, key presses on the lookup are forwarded to the content
 * and error tooltips are disabled. Closing the popup runs CloseLookupCommand on the content. The
 * mouse handlers close the content when a click lands inside a ScrollContentPresenter, checked on
 * release and again half a second after a press. A press on the lookup's show button is replayed
 * as a fresh single click.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Automation;
using System.Threading.Tasks;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Scaling;

namespace Lanlavik.Windows.Lookups.Internal.Containers
{
    internal class LookupPopup : Popup, IUILookupHost
    {
        private UIElement _userControl;
        /// <summary>
        /// Placement target cast to Lookup. The constructor and the Opened and Closed handlers use
        /// its ActualWidth and its PreviewKeyDown event.
        /// </summary>
        private Lanlavik.Windows.Controls.Lookup _lookup;

        UIElement IUILookupHost.Control
        {
            get { return _userControl; }
        }

        bool IUILookupHost.IsShow
        {
            get { return base.IsOpen; }
        }

        public LookupPopup(UIElement placementTarget, UIElement userControl)
        {
            Placement = PlacementMode.Bottom;
            PlacementTarget = placementTarget;
            // With StaysOpen false, the popup closes itself on a click outside it, and that close
            // also ends in OnClosed.
            StaysOpen = false;
            _userControl = userControl;
            _lookup = placementTarget as Lanlavik.Windows.Controls.Lookup;
            Child = userControl;
            FocusManager.SetIsFocusScope(this, true);

            UIFormatStateManager.SetId(this, UIFormatStateManager.GetId(_userControl));
            
            MinWidth = _lookup.ActualWidth;
            ScaleTransform transform = new ScaleTransform();
            // One binding drives both ScaleX and ScaleY, so ScaleConverter recomputes the layout
            // scale whenever IsOpen changes.
            Binding binding = new Binding("IsOpen") { Source = this, Converter = new ScaleConverter() };
            BindingOperations.SetBinding(transform, ScaleTransform.ScaleXProperty, binding);
            BindingOperations.SetBinding(transform, ScaleTransform.ScaleYProperty, binding);
            LayoutTransform = transform;

            Closed += LookupPopup_Closed;
            Opened += LookupPopup_Opened;
            PreviewMouseDown += LookupPopup_PreviewMouseDown;
            PreviewMouseUp += LookupPopup_PreviewMouseUp;
        }

        private void LookupPopup_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ClosePopupContainer(e);
        }

        private void LookupPopup_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var lookup = PlacementTarget as Lookup;
            if (e.MouseDevice.DirectlyOver != null && lookup != null)
            {
                var button = ExtendedVisualTreeHelper.GetParentByType(typeof(Lanlavik.Windows.Controls.ExtendedButton), e.MouseDevice.DirectlyOver as FrameworkElement) as ExtendedButton;
                if (button == lookup.ShowButton && button != null)
                {
                    //On considère le double clic comme un simple clic
                    MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, e.Timestamp + MouseHelper.DoubleClickTime + 1, MouseButton.Left);
                    args.RoutedEvent = Mouse.PreviewMouseDownEvent;
                    InputManager.Current.ProcessInput(args);
                    e.Handled = false;
                }
 
                // The returned task is not awaited, so the handler returns at once and the close
                // check runs only after the delay.
                DelayPopupClosure(e);
            }
        }

        private async Task DelayPopupClosure(MouseButtonEventArgs e)
        {
            await Task.Delay(500);//un demi seconde pour permettre aux lookups ouverts au même instant de se fermer correctement.
            ClosePopupContainer(e);
        }

        private void ClosePopupContainer(MouseButtonEventArgs e)
        {
            // Nothing is done when the popup has already closed, for example during the delay or
            // before the mouse release.
            if (!IsOpen)
                return;

            var control = _userControl as UILookupContainer;
            if (control != null)
            {
                var originalSource = e.OriginalSource as DependencyObject;
                if (originalSource != null)
                {
                    // Only clicks whose source lies inside a ScrollContentPresenter close the
                    // content; clicks elsewhere in the popup leave it open.
                    var contentPresenter = ExtendedVisualTreeHelper.GetParentByType<ScrollContentPresenter>(originalSource);
                    //Fermeture du lookup quand l'utilisateur clique sur le scollviewer
                    if (contentPresenter != null)
                        control.Close();
                }
            }
        }

        private void LookupPopup_Opened(object sender, EventArgs e)
        {
            // The width is refreshed on each opening because the lookup may have been resized
            // since construction. The content receives the same minimum width.
            MinWidth = _lookup.ActualWidth;
            ((FrameworkElement)_userControl).MinWidth = MinWidth;
            // This subscription lasts only from Opened to Closed, so key presses are forwarded to
            // the content only while the popup is open.
            _lookup.PreviewKeyDown += LookupPopup_PreviewKeyDown;
        }

        private void LookupPopup_Closed(object sender, EventArgs e)
        {
            _lookup.PreviewKeyDown -= LookupPopup_PreviewKeyDown;
        }

        private void LookupPopup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            _userControl.RaiseEvent(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            ErrorToolTip.DisableToolTip();
            base.OnOpened(e);
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs CloseLookupCommand after the base close, including when the popup closed itself
            // because StaysOpen is false.
            Lookup.CloseLookupCommand.Execute(_userControl);
            ErrorToolTip.EnableToolTip();
        }
        void IUILookupHost.Close()
        {
            IsOpen = false;
        }

        DialogResult IUILookupHost.Show()
        {
            // Unlike the dialog form, Show does not wait for the user, so the result is always
            // DialogResult.None.
            AutomationHelper.ClearAutomationEvents();
            IsOpen = true;
            return DialogResult.None;
        }
    }
}
