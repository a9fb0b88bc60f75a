/*
 * Keeps an ExtendedTreeViewItemHeaderControl's bindings in step with its edit and selection state,
 * on top of the ControlBindingBehavior base. OnAttach hooks four header events, and OnDetach
 * unhooks the same four before calling the base, so the handlers are live only while the behavior
 * is attached. During writing mode, a key press either ends the edit, passes through, or asks
 * EditOnBindingExpression whether editing may go on. Losing focus while writing pushes the
 * internal bindings to their sources. A selection change is first checked through the IsSelected
 * binding, which can cancel it, and is then written back.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedTreeViewItemHeaderControlBindingBehavior : ControlBindingBehavior
    {
        /// <summary>
        /// Adds Header and IsSelected to whatever the base class lists. Union drops duplicates, so
        /// a property the base already names appears once. When the base returns null, only these
        /// two are used.
        /// </summary>
        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                DependencyProperty[] dependencyProperties = new DependencyProperty[] { ExtendedTreeViewItemHeaderControl.HeaderProperty, ExtendedTreeViewItemHeaderControl.IsSelectedProperty };

                return base.MainBindingProperties != null ? System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Union(base.MainBindingProperties, dependencyProperties)) : dependencyProperties;
            }
        }

        /// <summary>
        /// Names the control type this behavior works with.
        /// </summary>
        protected override Type InternalGetType()
        {
            return typeof(ExtendedTreeViewItemHeaderControl);
        }

        /// <summary>
        /// The base attach runs first, then the four header handlers are subscribed. OnDetach later
        /// removes them with new delegates to the same methods, which match because delegate
        /// equality compares target and method.
        /// </summary>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            ExtendedTreeViewItemHeaderControl header = frameworkElement as ExtendedTreeViewItemHeaderControl;
            header.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(header_LostKeyboardFocus);
            header.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(header_PreviewKeyDown);
            header.IsSelectedChanging += new EventHandler<PropertyChangingEventArgs>(header_IsSelectedChanging);
            header.CancelableIsSelectedChanged += new EventHandler(header_CancelableIsSelectedChanged);
        }

        /// <summary>
        /// Runs after a cancellable selection change has gone through, and writes the current
        /// IsSelected value back to its binding source.
        /// </summary>
        void header_CancelableIsSelectedChanged(object sender, EventArgs e)
        {
            ExtendedTreeViewItemHeaderControl header = (ExtendedTreeViewItemHeaderControl)sender;

            UpdateSourceOfBindingExpression(new System.Windows.Data.BindingExpression[] { System.Windows.Data.BindingOperations.GetBindingExpression(header, ExtendedTreeViewItemHeaderControl.IsSelectedProperty) }, header);
        }

        void header_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            ExtendedTreeViewItemHeaderControl header = (ExtendedTreeViewItemHeaderControl)sender;

            // Keys are handled only while the header is in writing mode; otherwise the event
            // passes through untouched.
            if (header.IsWriting)
            switch (e.Key)
            {
                // Enter moves focus to the header itself and is marked handled, so the tree view
                // does not also act on it. Writing mode is not changed here.
                case Key.Enter:
                    header.Focus();
                    e.Handled = true;
                    break;

                // Escape turns writing mode off before refocusing, and leaves the event unhandled.
                case Key.Escape:
                    header.IsWriting = false;
                    header.Focus();
                    break;

                // Modifier, navigation, function and browser keys fall through with no action, so
                // they neither trigger the edit check nor get blocked.
                case Key.LeftAlt:
                case Key.RightAlt:
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.System:
                case Key.LWin:
                case Key.RWin:
                case Key.Apps:
                case Key.Tab:
                case Key.CapsLock:
                case Key.NumLock:
                case Key.PageDown:
                case Key.PageUp:
                case Key.Home:
                case Key.Insert:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.End:
                case Key.Clear:
                case Key.PrintScreen:
                case Key.Cancel:
                case Key.Add:
                case Key.F1:
                case Key.F2:
                case Key.F3:
                case Key.F4:
                case Key.F5:
                case Key.F6:
                case Key.F7:
                case Key.F8:
                case Key.F9:
                case Key.F10:
                case Key.F11:
                case Key.F12:
                case Key.BrowserBack:
                case Key.BrowserForward:
                case Key.BrowserRefresh:
                case Key.BrowserStop:
                case Key.BrowserSearch:
                case Key.BrowserFavorites:
                case Key.BrowserHome:
                case Key.Attn:
                case Key.CrSel:
                    break;

                // Any other key asks EditOnBindingExpression whether the header's bindings may be
                // edited. For example, a letter key typed on a header whose edit is refused is
                // swallowed here.
                default:
                    if (!EditOnBindingExpression(header))
                    {
                        // Bloque l'action dans le treeview
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void header_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ExtendedTreeViewItemHeaderControl header = sender as ExtendedTreeViewItemHeaderControl;

            if (header.IsWriting)
            {
                // Envoi une mise à jour des binding uniquement s'il y a eu la présence du mode écriture.
                UpdateSourceOfBindingExpression(GetInternalBindingExpressions(header), header);
            }
        }
        /// <summary>
        /// Decides whether a pending selection change may proceed.
        /// </summary>
        private void header_IsSelectedChanging(object sender, PropertyChangingEventArgs e)
        {
            ExtendedTreeViewItemHeaderControl header = (ExtendedTreeViewItemHeaderControl)sender;

            System.Windows.Data.BindingExpression bindingExpression = System.Windows.Data.BindingOperations.GetBindingExpression(header, ExtendedTreeViewItemHeaderControl.IsSelectedProperty);

            // Only an IsSelected binding that is attached to a data item is passed on. With no
            // binding or no DataItem, the array is null, and that null goes to both base calls.
            System.Windows.Data.BindingExpression[] bindingExpressionTabs = bindingExpression != null && bindingExpression.DataItem != null ? new System.Windows.Data.BindingExpression[] { bindingExpression } : null;
            // A false answer cancels the selection change. When the change is allowed, the source
            // is updated at once, before the change completes.
            e.Cancel = !EditOnBindingExpression(bindingExpressionTabs, header);

            if (!e.Cancel)
                UpdateSourceOfBindingExpression(bindingExpressionTabs, header);
        }

        /// <summary>
        /// Unsubscribes the same four handlers before the base detach runs, in the reverse order of
        /// OnAttach.
        /// </summary>
        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            ExtendedTreeViewItemHeaderControl header = frameworkElement as ExtendedTreeViewItemHeaderControl;
            header.LostKeyboardFocus -= new KeyboardFocusChangedEventHandler(header_LostKeyboardFocus);
            header.PreviewKeyDown -= new System.Windows.Input.KeyEventHandler(header_PreviewKeyDown);
            header.IsSelectedChanging -= new EventHandler<PropertyChangingEventArgs>(header_IsSelectedChanging);
            header.CancelableIsSelectedChanged -= new EventHandler(header_CancelableIsSelectedChanged);

            base.OnDetach(frameworkElement);
        }
    }
}
