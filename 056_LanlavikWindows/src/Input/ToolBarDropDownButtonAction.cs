using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Data;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Windows.Controls.Ribbon;
using Microsoft.Windows.Controls.Ribbon.Primitives;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Markup;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Input.InternalHelper;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Class representing a drop down button customized to fit WPF navigator.
    /// </summary>
    public class ExtendedRibbonDropDownButton : RibbonDropDownButton, ICommandSource, IExtendedRibbonCommandSource
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExtendedRibbonDropDownButton()
        {
            // Both handlers are attached for the lifetime of the button, and the Loaded handler
            // runs each time the button is loaded again.
            Loaded += ExtendedRibbonDropDownButton_Loaded;
            Unloaded += ExtendedRibbonDropDownButton_Unloaded;
        }
        #endregion

        #region ICommandSource Members

        ICommand ICommandSource.Command
        {
            get
            {
                // The explicit implementation hands WPF command sources the command resolved by
                // CommandSourceHelper rather than the raw Command value.
                return CommandSourceHelper.GetCommand(Command);
            }
        }
        #endregion

        /// <summary>
        /// Fired when style has changed.
        /// </summary>
        /// <param name="oldStyle">Previous Style</param>
        /// <param name="newStyle">New Style</param>
        protected override void OnStyleChanged(Style oldStyle, Style newStyle)
        {
            // With no template applied yet there is no popup, so the style change needs no extra
            // work.
            if (_popup != null)
            {
                if (_isPopupOpened)
                {
                    // While the popup is open, items whose visual parent has already been unloaded
                    // are found so that they can be reattached when the popup reopens.
                    foreach (object item in ItemContainerGenerator.Items)
                    {
                        DependencyObject dependencyObject = item as DependencyObject;

                        if (dependencyObject != null)
                        {
                            Visual visual = dependencyObject as Visual;

                            if (visual != null)
                            {
                                // The visual parent is read and written through reflection on a
                                // field of Visual, because it has no public setter.
                                object oVisualParent = InternalHelper.ExtendedRibbonDropDownHelper.VisualParentFieldInfo.GetValue(visual);
                                StackPanel stackPanel = oVisualParent as StackPanel;
                                ContentPresenter contentPresenter = oVisualParent as ContentPresenter;

                                if ((stackPanel != null && stackPanel.IsLoaded == false) || (contentPresenter != null && contentPresenter.IsLoaded == false))
                                {
                                    // The visual parent of the dependency object has been unloaded.
                                    // Remove it before we reopen the popup
                                    InternalHelper.ExtendedRibbonDropDownHelper.VisualParentFieldInfo.SetValue(visual, null);
                                    // The reopen is left to Popup_Opened, which runs after the new
                                    // style is in place.
                                    _needPopupReopenedAfterStyleChanged = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The popup is closed: just remove the handler to the event
                    _popup.Opened -= Popup_Opened;
                }

                // The flag is reset for every style change; the next Opened event sets it again.
                _isPopupOpened = false;
            }

            base.OnStyleChanged(oldStyle, newStyle);
        }

        /// <summary>
        /// Executed when a controlTemplate is applied to the control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The template is expected to hold a Popup named PART_Popup; without one, subscribing
            // below throws a NullReferenceException.
            _popup = GetTemplateChild("PART_Popup") as Popup;
            // The popup is also stored in a field of the base control through reflection, so the
            // base class works on the same popup instance.
            ExtendedRibbonDropDownHelper.PopupFieldInfo.SetValue(this, _popup);
            _popup.Opened += Popup_Opened;

            // The base tooltip update is invoked through reflection once the template is in place.
            ExtendedRibbonDropDownHelper.UpdateToolTipMethodInfo.Invoke(this, null);

            // The CommandTarget binding set by ToolBarDropDownButtonAction points back at its
            // action, which is then asked to rebuild the toggle button's command for the new
            // template.
            Binding binding = BindingOperations.GetBinding(this, CommandTargetProperty);
            ToolBarDropDownButtonAction dropdownButtonAction = binding.Source as ToolBarDropDownButtonAction;

            if (dropdownButtonAction != null)
            {
                dropdownButtonAction.UpdateCommand(this);
            }
        }
        #region Private Members

        /// <summary>
        /// An internal flag indicating that the Popup has been opened
        /// </summary>
        private bool _isPopupOpened = false;

        private Popup _popup = null;

        private bool _needPopupReopenedAfterStyleChanged = false;

        /// <summary>
        /// Popup_Opened records that the popup is open and unsubscribes at once, so it runs a
        /// single time for each subscription.
        /// </summary>
        private void Popup_Opened(object sender, EventArgs e)
        {
            _isPopupOpened = true;

            Popup popup = sender as Popup;
            popup.Opened -= Popup_Opened;

            if (_needPopupReopenedAfterStyleChanged)
            {
                // Needed after a Style change in the OnStyleChanged method (scenario difficult to describe)
                // Reopen the popup to resolve the problem of visual Ancestors that doesn't exist anymore in the _tokens field
                popup.IsOpen = false;
                // Closing the popup and opening it again lets it rebuild its visual tree from the
                // parents cleared in OnStyleChanged.
                popup.IsOpen = true;
                _needPopupReopenedAfterStyleChanged = false;
            }
        }
        #endregion

        #region Private event handlers
        private void ExtendedRibbonDropDownButton_Loaded(object sender, RoutedEventArgs e)
        {
            // The toggle button gets its own command carrying the same images and label, so its
            // enabled state follows this button's items rather than the real command.
            RibbonToggleButton ribbonToggleButton = (RibbonToggleButton)GetTemplateChild("PART_ToggleButton");
            RibbonCommand currentCommand = Command as RibbonCommand;

            if (ribbonToggleButton != null && currentCommand != null)
            {
                // The copy takes the images and label of the command as they are when the button
                // loads; later changes to them are not copied.
                RibbonCommand intermediateCommand = new RibbonCommand() { LargeImageSource = currentCommand.LargeImageSource, SmallImageSource = currentCommand.SmallImageSource, LabelTitle = currentCommand.LabelTitle };
                intermediateCommand.CanExecute += IntermediateCommand_CanExecute;
                ribbonToggleButton.Command = intermediateCommand;
            }
        }

        private void ExtendedRibbonDropDownButton_Unloaded(object sender, RoutedEventArgs e)
        {
            // The CanExecute handler is taken off when the button unloads, so the intermediate
            // command no longer refers to this button through its event.
            RibbonToggleButton ribbonToggleButton = (RibbonToggleButton)GetTemplateChild("PART_ToggleButton");

            if (ribbonToggleButton != null)
            {
                RibbonCommand ribbonCommand = ribbonToggleButton.Command as RibbonCommand;
                if (ribbonCommand != null)
                {
                    ribbonCommand.CanExecute -= IntermediateCommand_CanExecute;
                }
            }
        }

        /// <summary>
        /// CanExecute is set to true only when there are items; otherwise it is left as it was, and
        /// the toggle button stays disabled for an empty menu.
        /// </summary>
        private void IntermediateCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // activate the button if there is at least one button inside the drop down menu
            if (Items.Count > 0)
            {
                e.CanExecute = true;
            }
        }
        #endregion Private event handlers

        #region NA
        /// <summary>
        /// Removes handlers.
        /// </summary>
        /// <param name="ribbonToggleButton">The button to remove.</param>
        public void RemoveHandler(ButtonBase ribbonToggleButton)
        {
            // Using PART_ToggleButton and Command
            RibbonCommand command = ribbonToggleButton.Command as RibbonCommand;
            // A toggle button whose command is not a RibbonCommand has no handler from this class
            // to remove.
            if (command != null)
            {
                command.CanExecute -= this.IntermediateCommand_CanExecute;
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents an ToolBarAction that can contain various types of controls.
    /// </summary>
    public class ToolBarDropDownButtonAction : ToolBarControlAction
    {
        #region Init

        #region Dynamic generation

        /// <summary>
        /// Gets the type of the ribbon element created by <see cref="ToolBarControlAction.GenerateRibbonElement(bool)"/>.
        /// </summary>
        /// <returns>The type of the element.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        internal override Type GetRibbonElementType()
        {
            // ControlCollectionChanged and the unload handler cast generated elements to
            // RibbonDropDownButton, which this type satisfies.
            return typeof(ExtendedRibbonDropDownButton);
        }

        /// <summary>
        /// Initializes the element specified in <see cref="ToolBarControlAction.GenerateRibbonElement(bool)"/> corresponding to this instance.
        /// </summary>
        /// <param name="element">The element to initialize.</param>
        /// <exception cref="System.ArgumentNullException">
        /// if element is a null reference.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// if the element is not an instance of <see cref="RibbonDropDownButton"/>
        /// </exception>
        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            RibbonDropDownButton ribbonDropDownButton = element as RibbonDropDownButton;
            if (ribbonDropDownButton == null)
            {
                throw new ArgumentException("element should be of type RibbonDropDownButton");
            }
            // The drop-down is never a focus stop; keyboard focus stays where it is when it is
            // clicked.
            ribbonDropDownButton.Focusable = false;

            Binding binding = null;
            // The command comes from a multibinding built by the base; when it yields nothing, a
            // local ExtendedRibbonCommand tied to this action is used so the handlers below have a
            // command to attach to.
            ribbonDropDownButton.SetBinding(RibbonDropDownButton.CommandProperty, GetMultiBindingForRibbonCommand(ribbonDropDownButton));

            if (ribbonDropDownButton.Command == null)
            {
                ribbonDropDownButton.Command = new ExtendedRibbonCommand(this);
            }

            // When the binding gives a command of another type, this cast yields null, and
            // InitializeToolTip receives that null.
            ExtendedRibbonCommand command = ribbonDropDownButton.Command as ExtendedRibbonCommand;
            InitializeToolTip(ribbonDropDownButton, command);

            // The button passes itself as the command parameter, in the same way as its menu items
            // set in RibbonDropDownButton_Loaded.
            ribbonDropDownButton.CommandParameter = ribbonDropDownButton;
            binding = new Binding("CommandTarget");
            binding.Source = this;
            binding.Mode = BindingMode.TwoWay;
            ribbonDropDownButton.SetBinding(RibbonDropDownButton.CommandTargetProperty, binding);

            // The Loaded handler removes itself after its first run; the Unloaded handler stays
            // attached.
            ribbonDropDownButton.Loaded += RibbonDropDownButton_Loaded;
            ribbonDropDownButton.Unloaded += ribbonDropDownButton_Unloaded;
            // The base initialization runs last, after the command, parameter and target have been
            // set here.
            base.InitializeRibbonElement(element);
        }

        /// <summary>
        /// Unloads the <see cref="ToolBarControlActionBase" />.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        [SuppressMessage("Microsoft.Reliability", "CA2004:RemoveCallsToGCKeepAlive")]
        protected internal override void DoFinalize()
        {
            base.DoFinalize();
        }

        /// <summary>
        /// Occurs when the RibbonDropDownButton is loaded.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        private void RibbonDropDownButton_Loaded(object sender, RoutedEventArgs e)
        {
            // Items present at the first load get the drop-down as their CommandParameter; items
            // added later through ControlCollectionChanged are not changed here.
            RibbonDropDownButton ribbonDropDownButton = sender as RibbonDropDownButton;

            // We have to set the CommandParameter of every menuitem contained in the dropdownbutton to the dropdownbutton
            foreach (FrameworkElement menuItem in ribbonDropDownButton.Items)
            {
                RibbonMenuItem ribbonMenuItem = menuItem as RibbonMenuItem;
                if (ribbonMenuItem != null)
                {
                    ribbonMenuItem.CommandParameter = ribbonDropDownButton;
                }
            }

            ribbonDropDownButton.Loaded -= RibbonDropDownButton_Loaded;
        }
        
        /// <summary>
        /// Unloads the <see cref="RibbonDropDownButton"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        [SuppressMessage("Microsoft.Reliability", "CA2004:RemoveCallsToGCKeepAlive")]
        private void ribbonDropDownButton_Unloaded(object sender, RoutedEventArgs e)
        {
            RibbonDropDownButton ribbonDropDownButton = sender as RibbonDropDownButton;
            // The template is looked up by name; when no PART_ToggleButton is found, nothing needs
            // removing.
            RibbonToggleButton ribbonToggleButton = ribbonDropDownButton.Template.FindName("PART_ToggleButton", ribbonDropDownButton) as RibbonToggleButton;

            if (ribbonToggleButton != null)
            {
                RemoveRibbonDropDownButtonCanExecuteHandler(ribbonDropDownButton, ribbonToggleButton);
            }
        }

        #endregion Dynamic generation

        #region Connection with the ViewModel
        /// <summary>
        /// Adds a CanExecute and an Executed event handler to the element bound to this <see cref="ToolBarControlAction"/>.
        /// </summary>
        /// <param name="element">The element bound to this <see cref="ToolBarControlAction"/>.</param>
        /// <param name="canExecuteHandler">The CanExecute handler.</param>
        /// <param name="executedHandler">The Executed handler.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "executedHandler")]
        internal override void AddCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
        {
            // Handlers go onto the ExtendedRibbonCommand held by the element, so other command
            // types receive none of them.
            RibbonDropDownButton ribbonDropDownButton = element as RibbonDropDownButton;

            if (ribbonDropDownButton != null)
            {
                ExtendedRibbonCommand intermediateCommand = ribbonDropDownButton.Command as ExtendedRibbonCommand;

                if (intermediateCommand != null)
                {
                    if (canExecuteHandler != null)
                    {
                        intermediateCommand.CanExecute += canExecuteHandler;
                    }
                    if (executedHandler != null)
                    {
                        intermediateCommand.Executed += executedHandler;
                    }
                } // End of if (intermediateCommand != null)
            } // End of if (ribbonDropDownButton != null)
        }

        /// <summary>
        /// Removes a CanExecute and an Executed event handler from the element bound to this <see cref="ToolBarControlAction"/>.
        /// </summary>
        /// <param name="element">The element bound to this <see cref="ToolBarControlAction"/>.</param>
        /// <param name="canExecuteHandler">The CanExecute handler.</param>
        /// <param name="executedHandler">The Executed handler.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "executedHandler")]
        internal override void RemoveCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
        {
            RibbonDropDownButton ribbonDropDownButton = element as RibbonDropDownButton;

            if (ribbonDropDownButton != null)
            {
                ExtendedRibbonCommand intermediateCommand = ribbonDropDownButton.Command as ExtendedRibbonCommand;

                if (intermediateCommand != null)
                {
                    if (canExecuteHandler != null)
                    {
                        intermediateCommand.CanExecute -= canExecuteHandler;
                    }
                    if (executedHandler != null)
                    {
                        intermediateCommand.Executed -= executedHandler;
                    }
                } // End of if (intermediateCommand != null)
            } // End of if (ribbonDropDownButton != null)

            // The command is cleared at finalize (both handlers or none given), not when a single
            // handler is removed; when the element is not a RibbonDropDownButton this line throws a
            // NullReferenceException.
            if ((canExecuteHandler == null) == (executedHandler == null))
                ribbonDropDownButton.Command = null;
        }

        /// <summary>
        /// Event fired when IsEnable property has to be refreshed.
        /// </summary>
        internal event CanExecuteRoutedEventHandler CanExecute
        {
            add
            {
                // Subscribing goes through the elements that exist at that moment, so elements
                // generated later do not receive earlier subscribers.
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
        /// Event fired on command execution.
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
        #endregion Connection with the ViewModel

        #region Managing children
        /// <summary>
        /// Managed changes occurring on <see cref="ToolBarControlAction.Controls"/>.
        /// </summary>
        /// <param name="sender">The element on which the controls have been changed.</param>
        /// <param name="e">The event args containing the information about the change.</param>
        protected override void ControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The rules here follow ToolBarControlGroupAction.ControlCollectionChanged, except
            // that children become menu items rather than group controls.
            ToolBarRootAction root = ToolBarRootAction.GetRootOfToolBarActionBase(this);

            if (VisualList.Count == 0)
            {
                AutoGenerateRibbonElement();
            }

            foreach (RibbonDropDownButton ribbonDropDownButton in VisualList)
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            foreach (ToolBarControlActionBase value in e.NewItems)
                            {
                                if (value != null)
                                {
                                    // Should the action be added in the Minimized visualization too? (once, for the first button)
                                    if (root != null && object.ReferenceEquals(ribbonDropDownButton, VisualList[0]))
                                    {
                                        if (ToolBarRootAction.GetIsVisibleInMinimizedMode(value) == true)
                                        {
                                            IMinimizedToolBarControlAction minimizedAction = value as IMinimizedToolBarControlAction;

                                            if (minimizedAction != null)
                                            {
                                                root.MinimizedRibbon.Items.Add(minimizedAction.GetMinimizedRibbonControl());
                                            }
                                        }
                                    }

                                    // Menu items are added as generated; they get no
                                    // CommandParameter here, unlike the items present at load.
                                    ribbonDropDownButton.Items.Add(value.GenerateRibbonElement());
                                }
                            }
                        }
                        break;

                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            foreach (ToolBarControlActionBase value in e.OldItems)
                            {
                                if (value != null)
                                {
                                    // Should the element be removed in the Minimized visualization too?
                                    if (root != null)
                                    {
                                        if (ToolBarRootAction.GetIsVisibleInMinimizedMode(value) == true)
                                        {
                                            IMinimizedToolBarControlAction minimizedActionBase = value as IMinimizedToolBarControlAction;

                                            if (minimizedActionBase != null)
                                            {
                                                root.MinimizedRibbon.Items.Remove(minimizedActionBase.GetMinimizedRibbonControl());
                                            }
                                        }
                                    }

                                    // The loop runs backwards so removals do not shift the indexes
                                    // still to be visited.
                                    for (int i = value.VisualList.Count - 1; i >= 0; i--)
                                    {
                                        // GetVisual is internal => use VisualList
                                        ribbonDropDownButton.Items.Remove(value.VisualList[i]);
                                    }

                                    // Finalized once, after the last button has removed its items.
                                    if (object.ReferenceEquals(ribbonDropDownButton, VisualList[VisualList.Count - 1]))
                                    {
                                        value.DoFinalize();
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
                        // Reset empties the menu without finalizing the children or touching the
                        // minimized ribbon.
                        ribbonDropDownButton.Items.Clear();
                        break;
                } // End of switch on NotifyCollectionChangedAction
            } // End of foreach (RibbonDropDownButton  ribbonDropDownButton in VisualList)
        }
        #endregion Managing children

        #region Commands management
        /// <summary>
        /// Update the command.
        /// </summary>
        internal void UpdateToggleButtonCommand()
        {
            foreach (FrameworkElement element in VisualList)
            {
                RibbonDropDownButton ribbonDropDownButton = element as RibbonDropDownButton;

                // Buttons without a template are skipped because UpdateCommand looks up a template
                // part by name.
                if (ribbonDropDownButton != null && ribbonDropDownButton.Template != null)
                {
                    UpdateCommand(ribbonDropDownButton);
                }
            }
        }

        /// <summary>
        /// Fired when visibility has changed.
        /// </summary>
        protected override void OnVisibilityChanged()
        {
            base.OnVisibilityChanged();

            // Visibility only becomes Visible when there are controls, so the toggle command is
            // rebuilt when the button appears again.
            if (Visibility == Visibility.Visible)
            {
                this.UpdateToggleButtonCommand();
            }
        }

        /// <summary>
        /// Update the command.
        /// </summary>
        /// <param name="ribbonDropDownButton">The drop down button who contains the command.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        internal void UpdateCommand(RibbonDropDownButton ribbonDropDownButton)
        {
            // The button's template must not be null; UpdateToggleButtonCommand checks that before
            // calling here.
            RibbonToggleButton ribbonToggleButton = ribbonDropDownButton.Template.FindName("PART_ToggleButton", ribbonDropDownButton) as RibbonToggleButton;
            RibbonCommand currentCommand = ribbonDropDownButton.Command as RibbonCommand;

            if (ribbonToggleButton != null && currentCommand != null)
            {
                // Earlier handlers are removed first; otherwise the dictionary Add below would
                // throw for a button that is already registered.
                RemoveCanExecuteHandlers(ribbonDropDownButton, ribbonToggleButton);

                RibbonCommand intermediateCommand = new RibbonCommand() { LargeImageSource = currentCommand.LargeImageSource, SmallImageSource = currentCommand.SmallImageSource, LabelTitle = currentCommand.LabelTitle };
                CanExecuteRoutedEventHandler handler = new CanExecuteRoutedEventHandler(IntermediateCommand_CanExecute);
                // The handler is stored per button so that the unload and the next update can
                // detach exactly this delegate.
                dicoDropDownHandlers.Add(ribbonDropDownButton, handler);
                intermediateCommand.CanExecute += handler;

                ribbonToggleButton.Command = intermediateCommand;
            }
        }

        /// <summary>
        /// Stores the CanExecute handler for each RibbonDropDownButton.
        /// </summary>
        private Dictionary<RibbonDropDownButton, CanExecuteRoutedEventHandler> dicoDropDownHandlers = new Dictionary<RibbonDropDownButton, CanExecuteRoutedEventHandler>();

        /// <summary>
        /// Removes the CanExecute handler which has attached to this <see cref="ToolBarDropDownButtonAction" />.
        /// </summary>
        /// <param name="ribbonDropDownButton">The <see cref="RibbonDropDownButton" /> linked to this instance.</param>
        /// <param name="ribbonToggleButton">The <see cref="RibbonToggleButton" /> linked to the <see cref="RibbonDropDownButton" />.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="ribbonDropDownButton" /> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="ribbonToggleButton" /> is <c>null</c>.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "5"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "6"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "7"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "8"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "9")]
        private void RemoveCanExecuteHandlers(RibbonDropDownButton ribbonDropDownButton, RibbonToggleButton ribbonToggleButton)
        {
            // Both the ExtendedRibbonDropDownButton handler and the handler stored by this action
            // are removed, since either may sit on the toggle command.
            RemoveExtendedRibbonDropDownButtonCanExecuteHandler(ribbonDropDownButton, ribbonToggleButton);
            RemoveRibbonDropDownButtonCanExecuteHandler(ribbonDropDownButton, ribbonToggleButton);
        }

        /// <summary>
        /// Removes an <see cref="ExtendedRibbonDropDownButton"/> CanExecute handler handler.
        /// </summary>
        /// <param name="ribbonDropDownButton">The <see cref="RibbonDropDownButton"/> linked to this instance.</param>
        /// <param name="ribbonToggleButton">The <see cref="RibbonToggleButton"/> linked to the <see cref="RibbonDropDownButton"/>.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="ribbonDropDownButton"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="ribbonToggleButton"/> is <c>null</c>.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "5"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "6")]
        private static void RemoveExtendedRibbonDropDownButtonCanExecuteHandler(RibbonDropDownButton ribbonDropDownButton, RibbonToggleButton ribbonToggleButton)
        {
            ExtendedRibbonDropDownButton extendedRibbonDropDownButton = ribbonDropDownButton as ExtendedRibbonDropDownButton;
            if (extendedRibbonDropDownButton != null)
            {
                extendedRibbonDropDownButton.RemoveHandler(ribbonToggleButton);
            }
        }

        /// <summary>
        /// Removes an <see cref="RibbonDropDownButton"/> CanExecute handler.
        /// </summary>
        /// <param name="ribbonDropDownButton">The <see cref="RibbonDropDownButton"/> linked to this instance.</param>
        /// <param name="ribbonToggleButton">The <see cref="RibbonToggleButton"/> linked to the <paramref name="ribbonDropDownButton"/>.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="ribbonDropDownButton"/> is <c>null</c>.
        /// Thrown when <paramref name="ribbonToggleButton"/> is <c>null</c>.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "5"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "6"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "7")]
        private void RemoveRibbonDropDownButtonCanExecuteHandler(RibbonDropDownButton ribbonDropDownButton, RibbonToggleButton ribbonToggleButton)
        {
            // A button with no stored handler is left untouched.
            if (dicoDropDownHandlers.ContainsKey(ribbonDropDownButton))
            {
                CanExecuteRoutedEventHandler handlerOfCanExecute;
                if (dicoDropDownHandlers.TryGetValue(ribbonDropDownButton, out handlerOfCanExecute))
                {
                    if (ribbonToggleButton.Command != null)
                    {
                        ((RibbonCommand)ribbonToggleButton.Command).CanExecute -= handlerOfCanExecute;
                    }
                }
                // The entry is removed even when the command is null, so the dictionary never
                // keeps a button whose handler is already gone.
                dicoDropDownHandlers.Remove(ribbonDropDownButton);
            }
        }

        /// <summary>
        /// Occurs when trying to determine a <see cref="RibbonCommand"/> is ready to be executed.
        /// </summary>
        private void IntermediateCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // activate the button if there is at least one button inside the drop down menu
            if (HasControls == true)
            {
                // This follows HasControls on the action rather than the items of the generated
                // element.
                e.CanExecute = true;
            }
        }
        #endregion Commands management
        #endregion

        #region Various public methods
        /// <summary>
        /// Reauthorize the image to be refreshed and refreshes child controls.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            PartialRefresh();
        }

        /// <summary>
        /// Partial refresh for this dropdown button.
        /// </summary>
        private void PartialRefresh()
        {
            foreach (FrameworkElement element in VisualList)
            {
                // Refreshing the command multibinding pulls the command from the view model again
                // for each generated button.
                MultiBindingExpression expression = BindingOperations.GetMultiBindingExpression(element, RibbonDropDownButton.CommandProperty);
                if (expression != null)
                {
                    expression.UpdateTarget();
                }
            }
        }

        /// <summary>
        /// Sets the current mode.
        /// </summary>
        /// <param name="mode">The <see cref="ToolBarMode"/> to switch to.</param>
        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);
            PartialSetMode(mode);
        }

        /// <summary>
        /// Partial set mode for this control.
        /// </summary>
        /// <param name="mode">The <see cref="ToolBarMode"/> to switch to.</param>
        private void PartialSetMode(ToolBarMode mode)
        {
            foreach (FrameworkElement element in VisualList)
            {
                // The command target of every generated element is set again when the toolbar mode
                // changes.
                SetCommandTarget(element);
            }
        }
        #endregion

        /// <summary>
        /// Detects if the <paramref name="newValue"/> can be set to the <see cref="UIElement.Visibility"/>.
        /// </summary>
        /// <param name="newValue">The new value for the <see cref="UIElement.Visibility"/>.</param>
        /// <returns><c>newValue</c> if the visibility can be changed. Otherwise the current value.</returns>
        protected override Visibility OnVisibilityChanging(Visibility newValue)
        {
            // An action with no controls always stays collapsed, whatever visibility is asked for,
            // so an empty drop-down is never shown.
            if (HasControls == false)
            {
                return Visibility.Collapsed;
            }
            else
            {
                return base.OnVisibilityChanging(newValue);
            }
        }
    } // End of ToolBarDropDownButtonAction
}
