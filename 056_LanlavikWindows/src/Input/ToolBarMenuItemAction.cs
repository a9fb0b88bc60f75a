/*
 * Represents a ribbon menu item as dependency properties and builds ExtendedRibbonMenuItem visuals
 * from it, one per entry in VisualList. InitializeRibbonElement binds the command through a
 * multibinding and falls back to an ExtendedRibbonCommand tied to the action. It also two-way
 * binds the header, command target, submenu state, stays-open flag and checked state to the
 * action's properties. When child actions are added to or removed from the control collection,
 * ControlCollectionChanged generates or removes their elements inside every menu item of this
 * action and keeps the root's minimized ribbon in step. CanExecute and Executed subscriptions are
 * routed to the ExtendedRibbonCommand held by each item, and a removal given both handlers clears
 * the item's command.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Windows.Controls.Ribbon;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Input
{
    #region ToolBarMenuItemAction
    public class ToolBarMenuItemAction : ToolBarControlAction, ICheckable
    {
        /// <summary>
        /// Two-way bound to the menu item's IsSubmenuOpen, so opening or closing the submenu in the
        /// ribbon is written back here, and setting it opens or closes the submenu. Defaults to
        /// false.
        /// </summary>
        public static readonly DependencyProperty IsSubMenuOpenProperty = DependencyProperty.Register(
          "IsSubMenuOpen",
          typeof(bool),
          typeof(ToolBarMenuItemAction),
          new UIPropertyMetadata(false));

        public bool IsSubMenuOpen
        {
            get { return (bool)GetValue(IsSubMenuOpenProperty); }
            set { SetValue(IsSubMenuOpenProperty, value); }
        }

        public override void Refresh()
        {
            base.Refresh();

            //Update bindings
            PartialRefresh();
        }

        /// <summary>
        /// Forces each element's Command multibinding to re-read its sources with UpdateTarget, so
        /// the item picks up the current source values. Elements without such a multibinding are
        /// skipped.
        /// </summary>
        private void PartialRefresh()
        {
            // Update Commands
            foreach (FrameworkElement element in VisualList)
            {
                MultiBindingExpression bindingExpression =
                    BindingOperations.GetMultiBindingExpression(element, MenuItem.CommandProperty);
                if (bindingExpression != null)
                {
                    bindingExpression.UpdateTarget();
                }
            }
        }

        /// <summary>
        /// The base mode change runs first; then every generated element has its command target
        /// reassigned through SetCommandTarget under the new mode.
        /// </summary>
        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);

            PartialSetMode(mode);
        }

        private void PartialSetMode(ToolBarMode mode)
        {
            foreach (FrameworkElement element in VisualList)
            {
                SetCommandTarget(element);
            }
        }

        /// <summary>
        /// Two-way bound to MenuItem.StaysOpenOnClick; with the default false, clicking the item
        /// closes its menu.
        /// </summary>
        public static readonly DependencyProperty StaysOpenOnClickProperty = DependencyProperty.Register(
          "StaysOpenOnClick",
          typeof(bool),
          typeof(ToolBarMenuItemAction),
          new UIPropertyMetadata(false));

        public bool StaysOpenOnClick
        {
            get { return (bool)GetValue(StaysOpenOnClickProperty); }
            set { SetValue(StaysOpenOnClickProperty, value); }
        }

        /// <summary>
        /// Nullable, but the generated menu item's IsChecked is a bool, so null does not reach it.
        /// ExtendedRibbonMenuItem becomes checkable once it is checked; an item left at the default
        /// false stays a plain command item.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
          "IsChecked",
          typeof(Nullable<bool>),
          typeof(ToolBarMenuItemAction),
          new UIPropertyMetadata(false, new PropertyChangedCallback(OnIsCheckedChanged)));

        public Nullable<bool> IsChecked
        {
            get { return (Nullable<bool>)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Wraps the old and new values from the property system into ValueChangedEventArgs and
        /// hands them to the instance method, which raises IsCheckedChanged. This fires for changes
        /// made here and for changes written back from the menu item through the two-way binding.
        /// </summary>
        private static void OnIsCheckedChanged(DependencyObject sender,
         DependencyPropertyChangedEventArgs e)
        {
            ToolBarMenuItemAction action = sender as ToolBarMenuItemAction;
            action.OnIsCheckedChanged(new ValueChangedEventArgs(e.OldValue, e.NewValue));
        }

        public event EventHandler<ValueChangedEventArgs> IsCheckedChanged;

        private void OnIsCheckedChanged(ValueChangedEventArgs e)
        {
            if (IsCheckedChanged != null)
            {
                IsCheckedChanged(this, e);
            }
        }

        internal override Type GetRibbonElementType()
        {
            return typeof(ExtendedRibbonMenuItem);
        }

        /// <summary>
        /// Only a RibbonMenuItem is required here, not the ExtendedRibbonMenuItem that
        /// GetRibbonElementType names. A plain RibbonMenuItem therefore passes the check but gets
        /// none of the extended checkable or popup placement behaviour.
        /// </summary>
        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            RibbonMenuItem ribbonMenuItem = element as RibbonMenuItem;
            if (ribbonMenuItem == null)
            {
                throw new ArgumentException("element should be of type RibbonMenuItem");
            }

            // The menu item does not take keyboard focus.
            ribbonMenuItem.Focusable = false;

            Binding b = null;

            // The Command multibinding is set before the fallback check, so the check sees
            // whatever command the binding produced.
            ribbonMenuItem.SetBinding(MenuItem.CommandProperty, GetMultiBindingForRibbonCommand(ribbonMenuItem));

            // When the multibinding yields no command, an ExtendedRibbonCommand built with this
            // action is assigned. This gives AddCommandEventHandlers a command to attach
            // CanExecute and Executed handlers to.
            if (ribbonMenuItem.Command == null)
            {
                ribbonMenuItem.Command = new ExtendedRibbonCommand(this);
            }

            ExtendedRibbonCommand ribbonCommand = ribbonMenuItem.Command as ExtendedRibbonCommand;
            this.InitializeToolTip(ribbonMenuItem, ribbonCommand);

            b = new Binding("Header") { Source = this, Mode = BindingMode.TwoWay };
            // The converter turns the header string into a DockPanel holding the text and an
            // arrow. HasControls is read once here as the ConverterParameter, so the arrow
            // reflects whether the action had child controls when this element was initialized.
            b.Converter = new MenuItemHeaderConverter();
            b.ConverterParameter = HasControls;
            ribbonMenuItem.SetBinding(MenuItem.HeaderProperty, b);

            // CommandTarget on the action drives the item's CommandTarget, the element on which
            // its routed command is raised.
            b = new Binding("CommandTarget") { Source = this, Mode = BindingMode.TwoWay };
            ribbonMenuItem.SetBinding(MenuItem.CommandTargetProperty, b);

            b = new Binding("IsSubMenuOpen") { Source = this, Mode = BindingMode.TwoWay };
            ribbonMenuItem.SetBinding(MenuItem.IsSubmenuOpenProperty, b);

            b = new Binding("StaysOpenOnClick") { Source = this, Mode = BindingMode.TwoWay };
            ribbonMenuItem.SetBinding(MenuItem.StaysOpenOnClickProperty, b);

            b = new Binding("IsChecked") { Source = this, Mode = BindingMode.TwoWay };
            ribbonMenuItem.SetBinding(MenuItem.IsCheckedProperty, b);

            // Base initialization runs last, after the command and all bindings are in place.
            base.InitializeRibbonElement(element);
        }

        // Class to Convert Header of the MenuItem because it may be a sytle
        // The only converter available apply to a Text of a TextBlock
        // In this converter, we create a Content with in is a DockPanel
        // In this DockPanel, there is an Image that link to the Arrow because
        // we display a little arrow when the item has anthoer item included
        // In the other hand we also have a TextBlock
        private class MenuItemHeaderConverter : IValueConverter
        {
            #region IValueConverter Members

            /// <summary>
            /// Any non-string or empty header becomes empty TextBlock text, and parameter must be a
            /// boxed bool or the cast throws. Example: header "Open" with hasControls true gives
            /// the text plus a visible arrow with an 8-unit left margin. With false the arrow is
            /// Hidden, which still reserves its width, and it has no margin.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                string header = value as string;

                if (String.IsNullOrEmpty(header))
                {
                    header = String.Empty;
                }

                bool hasControls = (bool)parameter;
                
                DockPanel dockPanel = new DockPanel();
                TextBlock t = new TextBlock { Text = header };
             
                // Create a new visual for arrow.
                DrawingImage img = ThemeHelper.FindResource("RibbonMenuRightArrow") as DrawingImage;
                // If the resource is missing or is not a DrawingImage, img is null and the arrow
                // image shows nothing.
                Image arrow = new Image { Source = img };

                // Aligned arrow to right
                arrow.Visibility = hasControls ? Visibility.Visible : Visibility.Hidden;
                // The arrow is docked right and added before the TextBlock. A DockPanel fills its
                // remaining space with its last child by default, so the text takes whatever width
                // the arrow leaves.
                arrow.SetValue(DockPanel.DockProperty, Dock.Right);
                arrow.Margin = hasControls ? new Thickness(8, 0, 0, 0) : new Thickness(0);

                // Add Controls to DockPanel
                dockPanel.Children.Add(arrow);
                dockPanel.Children.Add(t);

                // Returns the DockPanel
                return dockPanel;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }

            #endregion
        }

        // RibbonMenuItem coded to overwrite Ribbon implementation
        public class ExtendedRibbonMenuItem : RibbonMenuItem, ICommandSource, IExtendedRibbonCommandSource
        {
            /// <summary>
            /// The DefaultStyleKey override makes WPF look up a style keyed to
            /// ExtendedRibbonMenuItem instead of using RibbonMenuItem's. The IsChecked override
            /// adds a change callback for this type only and keeps the inherited default.
            /// </summary>
            static ExtendedRibbonMenuItem()
            {
                FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                  typeof(ExtendedRibbonMenuItem),
                  new FrameworkPropertyMetadata(typeof(ExtendedRibbonMenuItem)));

                MenuItem.IsCheckedProperty.OverrideMetadata(
                    typeof(ExtendedRibbonMenuItem),
                    new FrameworkPropertyMetadata(new PropertyChangedCallback(OnIsCheckedPropertyChanged)));
            }

            private static void OnIsCheckedPropertyChanged(DependencyObject sender,
              DependencyPropertyChangedEventArgs e)
            {
                ExtendedRibbonMenuItem ribbonMenuItem = sender as ExtendedRibbonMenuItem;

                // An item becomes checkable once it is checked; one never checked stays a plain
                // command item.
                if (((Nullable<bool>)e.NewValue) == true)
                {
                    ribbonMenuItem.IsCheckable = true;
                }
            }

            /// <summary>
            /// After the base template is applied, the popup named PART_Popup is placed to the
            /// right of the item, so a submenu opens beside it. A template without that part is
            /// left unchanged.
            /// </summary>
            public override void OnApplyTemplate()
            {
                base.OnApplyTemplate();

                // Change the Placement for the subPopup
                Popup popup = Template.FindName("PART_Popup", this) as Popup;
                if (popup != null)
                {
                    popup.Placement = PlacementMode.Right;
                }
            }

            #region ICommandSource Members

            /// <summary>
            /// Explicit implementation: code holding the item as ICommandSource gets the command
            /// passed through CommandSourceHelper.GetCommand, while the item's own Command property
            /// still returns the assigned command.
            /// </summary>
            ICommand ICommandSource.Command
            {
                get { return CommandSourceHelper.GetCommand(this.Command); }
            }

            #endregion
        }

        #region ControlCollectionChanged

        /// <summary>
        /// Every element in VisualList must be a RibbonMenuItem, because the foreach casts each one
        /// and throws otherwise. When VisualList is empty, AutoGenerateRibbonElement is called
        /// before the loop. rootToolBarAction is null when no root is found, and the minimized
        /// ribbon is then left alone.
        /// </summary>
        protected override void ControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ToolBarRootAction rootToolBarAction = ToolBarRootAction.GetRootOfToolBarActionBase(this);

            if (VisualList.Count == 0)
            {
                AutoGenerateRibbonElement();
            }

            foreach (RibbonMenuItem ribbonParent in VisualList)
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            foreach (ToolBarControlActionBase action in e.NewItems)
                            {
                                if (action != null)
                                {
                                    if (rootToolBarAction != null && object.ReferenceEquals(ribbonParent, VisualList[0]))
                                    {
                                        // An action flagged as visible in minimized mode also
                                        // places its single minimized control on the root's
                                        // minimized ribbon. This is done for the first parent
                                        // only, so the control is added once.
                                        if (ToolBarRootAction.GetIsVisibleInMinimizedMode(action))
                                        {
                                            IMinimizedToolBarControlAction minimizedAction = action as IMinimizedToolBarControlAction;
                                            if (minimizedAction != null)
                                            {
                                                rootToolBarAction.MinimizedRibbon.Items.Add(minimizedAction.GetMinimizedRibbonControl());
                                            }
                                        }
                                    }
                                    // Each parent receives its own element from
                                    // GenerateRibbonElement.
                                    ribbonParent.Items.Add(action.GenerateRibbonElement());
                                }
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            foreach (ToolBarControlActionBase action in e.OldItems)
                            {
                                if (action != null)
                                {
                                    if (rootToolBarAction != null)
                                    {
                                        if (ToolBarRootAction.GetIsVisibleInMinimizedMode(action))
                                        {
                                            IMinimizedToolBarControlAction minimizedAction = action as IMinimizedToolBarControlAction;
                                            if (minimizedAction != null)
                                            {
                                                // Removal from the minimized ribbon runs for each
                                                // parent, not only the first. It relies on
                                                // GetMinimizedRibbonControl returning the same
                                                // instance that was added.
                                                rootToolBarAction.MinimizedRibbon.Items.Remove(minimizedAction.GetMinimizedRibbonControl());
                                            }
                                        }
                                    }
                                    for (int j = action.VisualList.Count - 1; j >= 0; --j)
                                    {
                                        ribbonParent.Items.Remove(action.VisualList[j]);
                                    }
                                    // The child is finalized once, after the last parent has
                                    // removed its element.
                                    if (object.ReferenceEquals(ribbonParent, VisualList[VisualList.Count - 1]))
                                    {
                                        action.DoFinalize();
                                    }
                                }
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Move:
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Reset empties each parent's items; the minimized ribbon and child
                        // finalization are not touched in this branch.
                        ribbonParent.Items.Clear();
                        break;
                }
            }
        }

        #endregion

        protected internal override void DoFinalize()
        {
            base.DoFinalize();
        }

        #region Command Events
        /// <summary>
        /// Handlers attach only when the element is a RibbonMenuItem whose Command is an
        /// ExtendedRibbonCommand, such as the fallback set in InitializeRibbonElement; otherwise
        /// the call does nothing. Null handlers are skipped, so one call can subscribe just one of
        /// the two.
        /// </summary>
        internal override void AddCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
        {
            RibbonMenuItem item = element as RibbonMenuItem;
            if (item != null)
            {
                ExtendedRibbonCommand ribbonCommand = item.Command as ExtendedRibbonCommand;
                if (ribbonCommand != null)
                {
                    if (canExecuteHandler != null)
                    {
                        ribbonCommand.CanExecute += canExecuteHandler;
                    }
                    if (executedHandler != null)
                    {
                        ribbonCommand.Executed += executedHandler;
                    }
                }
            }
        }

        internal override void RemoveCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
        {
            RibbonMenuItem item = element as RibbonMenuItem;
            if (item != null)
            {
                ExtendedRibbonCommand ribbonCommand = item.Command as ExtendedRibbonCommand;
                if (ribbonCommand != null)
                {
                    if (canExecuteHandler != null)
                    {
                        ribbonCommand.CanExecute -= canExecuteHandler;
                    }
                    if (executedHandler != null)
                    {
                        ribbonCommand.Executed -= executedHandler;
                    }
                }
                // The command is cleared at finalize (both handlers or none given), so a single
                // CanExecute or Executed unsubscribe leaves the command on the item.
                if ((canExecuteHandler == null) == (executedHandler == null))
                {
                    // Example: CanExecute's remove passes (value, null), so the test is false and
                    // the command stays. Passing two handlers, or two nulls, clears the command,
                    // even when it was not an ExtendedRibbonCommand.
                    item.Command = null;
                }
            }
        }

        /// <summary>
        /// Subscribing or unsubscribing reaches only the elements in VisualList at that moment.
        /// Each call passes one handler and a null, so a removal never clears an item's command
        /// unless the handler given is itself null, which makes both arguments null.
        /// </summary>
        internal event CanExecuteRoutedEventHandler CanExecute
        {
            add
            {
                foreach (FrameworkElement element in VisualList)
                {
                    this.AddCommandEventHandlers(element, value, null);
                }
            }

            remove
            {
                foreach (FrameworkElement element in VisualList)
                {
                    this.RemoveCommandEventHandlers(element, value, null);
                }
            }
        }

        /// <summary>
        /// Same rule as CanExecute.
        /// </summary>
        internal event ExecutedRoutedEventHandler Executed
        {
            add
            {
                foreach (FrameworkElement element in VisualList)
                {
                    this.AddCommandEventHandlers(element, null, value);
                }
            }

            remove
            {
                foreach (FrameworkElement element in VisualList)
                {
                    this.RemoveCommandEventHandlers(element, null, value);
                }
            }
        }
        #endregion
    }
    #endregion
}
