using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Help;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Scaling;
using ToolBarTabAction = Lanlavik.Windows.Input.ToolBarTabAction;
using UserControl = System.Windows.Controls.UserControl;

namespace Lanlavik.Windows.Host
{
    public partial class DialogHost : AllRenderedWindowWithTitle
    {
        #region Constructor and Co.

        /// <summary>
        /// Indicates whether the dialog has been closed by a command.
        /// </summary>
        private bool _closedByCommand = false;

        /// <summary>
        /// The buttons of the dialog.
        /// </summary>
        private readonly IList<ExtendedButton> _buttons = new List<ExtendedButton>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public DialogHost()
        {
            InitializeComponent();
            RegisterService(typeof(IDialogBoxService), new DialogBoxService(this));

            //Define commands
            var okBinding = new CommandBinding(UICommands.Ok, CommandBinding_Host_Ok_Executed, CommandBinding_Host_Ok_CanExecute);
            var cancelBinding = new CommandBinding(UICommands.Cancel, CommandBinding_Host_Cancel_Executed, CommandBinding_Host_Cancel_CanExecute);
            CommandBindings.Add(okBinding);
            CommandBindings.Add(cancelBinding);

            FontFamily = FontHelper.ApplicationFont;
            var fontSize = -1.0;
            // TryParse sets fontSize to 0 when the string is missing or invalid, and the check
            // below then keeps the default size. The string is parsed with the current culture.
            double.TryParse(Lanlavik.FrameworkResources.Instance.GetString("Parameters.FontSizeString"), out fontSize);
            if (fontSize > 0.0)
            {
                FontSize = fontSize;
            }

            // Centered on screen unless an owner is set below.
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            //Look for the first active window and use it as Owner for this dialog box.
            Window mainWindow = Application.Current.MainWindow;
            // The first active window wins over MainWindow; when none is active, MainWindow is
            // used.
            foreach (Window w in Application.Current.Windows)
            {
                if (w.IsActive)
                {
                    mainWindow = w;
                    break;
                }
            }
            try
            {
                // A window cannot own itself, which applies when this dialog is itself the main
                // window.
                if (mainWindow != this)
                {
                    Owner = mainWindow;
                    WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
            }
            catch (InvalidOperationException)
            {
                //This happens when this window or the Owner window were minimized.
                //Just ignore the exception, the default dialogbox position will be centered on owner.
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the DialogHost control.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Only Ctrl+C with no other modifier. The event is marked handled only when the
            // content provides clipboard text.
            if (e != null && Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.C)
            {
                var producer = Content as IClipboardContentProducer;
                if (producer != null)
                {
                    Clipboard.SetText(producer.ClipboardContent);
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region InternalRibbon

        /// <summary>
        /// The internal ribbon
        /// </summary>
        private ExtendedRibbon _internalRibbon = null;

        /// <summary>
        /// Updates the internal contextual toolbar.
        /// </summary>
        /// <param name="currentForm">The current form.</param>
        private void UpdateInternalContextualToolbar(UIFormBase currentForm)
        {
            // Rebuilds the dialog ribbon from scratch. It is hidden and emptied first, and shown
            // again only when the form has tabs and allows the contextual ribbon in dialogs.
            if (_internalRibbon != null)
            {
                //Default
                _internalRibbon.Visibility = System.Windows.Visibility.Collapsed;

                //Clear previous tabs
                while (_internalRibbon.ContextualTabGroups.Count > 0)
                {
                    _internalRibbon.ContextualTabGroups.RemoveAt(0);
                }

                if (currentForm != null)
                {
                    if (currentForm.ContextualTabGroupSource != null
                        && currentForm.ContextualTabGroupSource.HasTabs
                        && currentForm.IsContextualRibbonDisplayedInDialog)
                    {
                        _internalRibbon.Visibility = System.Windows.Visibility.Visible;

                        //Build internal Tab groups.
                        ToolBarContextualTabGroupAction contextualTabGroupAction = new ToolBarContextualTabGroupAction();
                        // For a form of type My.EditForm with hash code 123, the id is
                        // ContextualTab_0_My.EditForm_123, so each form instance gets its own tab
                        // id.
                        var tabAction = new ToolBarTabActionSource
                        {
                            ToolBarActionId = "ContextualTab_0_" + currentForm.GetType().ToString() + "_" + currentForm.GetHashCode().ToString(CultureInfo.InvariantCulture)
                        };
                        //We must add a new tab action with new ToolBarActionId for each customization, because we have cloned the RuntimeRibbonTab, 
                        // we need to distinguish each tab of the ribbon which would not be done with the Id of the template (RuntimeRibbonTab are copied).
                        contextualTabGroupAction.Tabs.Add(tabAction);
                        _internalRibbon.ContextualTabGroups.Add(contextualTabGroupAction.RibbonContextualTabGroup);

                        // Queued at Background priority so the selection runs after the newly
                        // added group has gone through layout and rendering.
                        Dispatcher.BeginInvoke(new System.Action(() =>
                        {
                            currentForm.SetSelectionOnFirstContextualTab(_internalRibbon);
                        }), System.Windows.Threading.DispatcherPriority.Background);
                    }
                }
            }
        }
        #endregion

        #region Overriden methods

        protected override void OnLoaded()
        {
            base.OnLoaded();
            var flagsValue = DialogHostFlags;
            // Reset on every load so a command from an earlier showing cannot skip the close
            // query.
            _closedByCommand = false;
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                // With a form, its preset or Specific descriptions decide the buttons.
                PrepareButtons(currentForm);
                //Force DialogResult to none to be sure.
                if (currentForm.DialogResult != Lanlavik.Windows.DialogResult.None)
                {
                    currentForm.DialogResult = Lanlavik.Windows.DialogResult.None;
                }
            }
            else
            {
                //All buttons not used must be hidden (only if no controller builds button descriptions).
                PrepareButtons(flagsValue);
            }
        }

        /// <summary>
        /// Applies the modal scaling to the dialog, unless the presenter of the form refuses it.
        /// </summary>
        protected override void OnApplyScale()
        {
            var currentForm = Content as UIFormBase;
            // A missing form or presenter counts as consent to scaling.
            if (currentForm == null || currentForm.Presenter == null || currentForm.Presenter.ShouldApplyModalScaling)
            {
                // The attached flag is set before scaling and makes the scaling happen only once
                // per window.
                if (!ScalingHelper.GetIsModalScaled(this))
                {
                    ScalingHelper.SetIsModalScaled(this, true);
                    ScalingHelper.Scale(this);
                    ScalingHelper.DefineDialogWindowMaxSizeAndDefaultLocation(this);
                }
            }
        }

        /// <summary>
        /// Binds background, title and resize mode of the host to the new content.
        /// </summary>
        /// <param name="oldContent">The old content.</param>
        /// <param name="newContent">The new content.</param>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            var control = newContent as System.Windows.Controls.Control;
            // Only a Control is bound; other content leaves the previous bindings in place.
            if (control != null)
            {
                var binding = new Binding("Background") { Source = control };
                SetBinding(BackgroundProperty, binding);

                binding = new Binding
                {
                    Path = new PropertyPath(UIManager.TitleProperty),
                    Source = control,
                    FallbackValue = "Absence de Binding : " + control.GetType().Name,
                    Mode = BindingMode.TwoWay
                };
                SetBinding(Window.TitleProperty, binding);
                // A form with neither a title value nor a title binding gets its type name, which
                // the two-way binding then shows as the window title.
                if (control.GetValue(UIManager.TitleProperty) == null && BindingOperations.GetBinding(control, UIManager.TitleProperty) == null)
                {
                    control.SetValue(UIManager.TitleProperty, control.GetType().Name);
                }

                // Content without a ResizeMode property falls back to NoResize.
                binding = new Binding("ResizeMode")
                {
                    Source = control,
                    FallbackValue = ResizeMode.NoResize
                };
                SetBinding(Window.ResizeModeProperty, binding);

                // Copied once, not bound, so later help changes on the content are not followed.
                HelpProvider.SetHelpString(this, HelpProvider.GetHelpString(control));
            }
        }

        /// <summary>
        /// Activates the owner when the dialog is closing.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // base.OnClosing raises the Closing event first, so a cancel set by those handlers is
            // already visible in e.
            base.OnClosing(e);
            // The owner is activated only when nothing cancelled the close, so focus goes back to
            // it.
            if (e != null && !e.Cancel && Owner != null)
            {
                Owner.Activate();
            }
        }

        #endregion //OnLoaded

        #region DialogHostButton

        /// <summary>
        /// Gets the DialogHostButton.
        /// </summary>
        /// <value>The dialog host button.</value>        
        public DialogHostButton DialogHostButton
        {
            get
            {
                // Only these exact combinations map to a preset. Anything else, such as a Custom
                // flag or OK together with Yes, reports Specific.
                switch (DialogHostFlags)
                {
                    case (int)Lanlavik.Windows.Host.DialogHostFlags.None:
                        return DialogHostButton.None;

                    case (int)Lanlavik.Windows.Host.DialogHostFlags.OK:
                        return DialogHostButton.OK;

                    case (int)(Lanlavik.Windows.Host.DialogHostFlags.OK | Lanlavik.Windows.Host.DialogHostFlags.Cancel):
                        return DialogHostButton.OKCancel;

                    case (int)(Lanlavik.Windows.Host.DialogHostFlags.OK | Lanlavik.Windows.Host.DialogHostFlags.Apply | Lanlavik.Windows.Host.DialogHostFlags.Cancel):
                        return DialogHostButton.OKApplyCancel;

                    case (int)(Lanlavik.Windows.Host.DialogHostFlags.Yes | Lanlavik.Windows.Host.DialogHostFlags.No):
                        return DialogHostButton.YesNo;

                    case (int)(Lanlavik.Windows.Host.DialogHostFlags.Yes | Lanlavik.Windows.Host.DialogHostFlags.No | Lanlavik.Windows.Host.DialogHostFlags.Cancel):
                        return DialogHostButton.YesNoCancel;

                    case (int)Lanlavik.Windows.Host.DialogHostFlags.Cancel:
                        return DialogHostButton.Cancel;
                    default:
                        return DialogHostButton.Specific;
                }
            }
            set
            {
                // The member is stored by numeric value, so each preset must equal its flag
                // combination for the getter to return it.
                DialogHostFlags = (int)value;
            }
        }
        #endregion

        #region DialogHostFlags

        /// <summary>
        /// DependencyProperty for DialogHostFlags property
        /// </summary>
        public static readonly DependencyProperty DialogHostFlagsProperty = DependencyProperty.Register(
            "DialogHostFlags",
            typeof(int),
            typeof(DialogHost),
            new UIPropertyMetadata(0,
                DialogHostFlagsPropertyChanged));


        /// <summary>
        /// Gets or sets the DialogHostFlags
        /// </summary>
        public int DialogHostFlags
        {
            get { return (int)GetValue(DialogHostFlagsProperty); }
            set { SetValue(DialogHostFlagsProperty, value); }
        }

        /// <summary>
        /// DialogHostFlags Property Changed Static Method
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void DialogHostFlagsPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            int newDialogHostFlags = (int)e.NewValue;
            var host = o as DialogHost;
            if (host != null)
            {
                // Before the template is applied, _buttons is empty and this does nothing;
                // OnLoaded prepares the buttons again.
                host.PrepareButtons(newDialogHostFlags);
                ConfigureButtonPanelVisibility(host);
            }
        }
        #endregion //DialogHostFlags

        #region ConfigureButtonPanelVisibility

        /// <summary>
        /// Configures the visibility of the button panel.
        /// Hide the button panel if the DialogHostFlags is None.
        /// Display the button panel if it is not displayed and DialogHostFlags is not None.
        /// </summary>
        /// <param name="host">The host.</param>
        private static void ConfigureButtonPanelVisibility(DialogHost host)
        {
            var panel = host.Template.FindName("PART_SubPart", host) as ContentPresenter;
            if (panel != null)
            {
                // Hidden counts as not visible and becomes Visible once any flag is set.
                if (host.DialogHostFlags == (int)Lanlavik.Windows.Host.DialogHostFlags.None
                    && panel.Visibility == System.Windows.Visibility.Visible)
                {
                    panel.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (host.DialogHostFlags != (int)Lanlavik.Windows.Host.DialogHostFlags.None
                    && panel.Visibility != System.Windows.Visibility.Visible)
                {
                    panel.Visibility = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                //Part not found
            }
        }
        #endregion //ConfigureButtonPanelVisibility

        #region DefaultResult

        /// <summary>
        /// DependencyProperty for DefaultResult property
        /// </summary>
        public static readonly DependencyProperty DefaultResultProperty = DependencyProperty.Register(
            "DefaultResult",
            typeof(DialogHostFlags),
            typeof(DialogHost),
            new UIPropertyMetadata(Lanlavik.Windows.Host.DialogHostFlags.None));

        /// <summary>
        /// Gets or sets the DefaultResult
        /// </summary>
        public DialogHostFlags DefaultResult
        {
            get { return (DialogHostFlags)GetValue(DefaultResultProperty); }
            set { SetValue(DefaultResultProperty, value); }
        }
        #endregion //DefaultResult

        #region DialogHostWithBorder

        /// <summary>
        /// DependencyProperty for DialogHostWithBorder property
        /// </summary>
        public static readonly DependencyProperty DialogHostWithBorderProperty = DependencyProperty.Register(
            "DialogHostWithBorder",
            typeof(bool),
            typeof(DialogHost),
            new UIPropertyMetadata(true, DialogHostWithBorderChanged));

        /// <summary>
        /// Gets or sets the DialogHostWithBorder
        /// </summary>
        public bool DialogHostWithBorder
        {
            get { return (bool)GetValue(DialogHostWithBorderProperty); }
            set { SetValue(DialogHostWithBorderProperty, value); }
        }

        /// <summary>
        /// DialogHostWithBorder Property Changed Static Method
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void DialogHostWithBorderChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            DialogHost host = (DialogHost)o;
            ConfigureContentBorderPadding(host);
        }


        /// <summary>
        /// Configures the content border padding.
        /// If there is no border, the content should fill all dialog area.
        /// </summary>
        /// <param name="host">The host.</param>
        private static void ConfigureContentBorderPadding(DialogHost host)
        {
            // This only removes the padding; setting the property back to true leaves it at zero.
            if (!host.DialogHostWithBorder)
            {
                var border = host.Template.FindName("ContentBorder", host) as Border;
                if (border != null)
                {
                    border.Padding = new Thickness(0.0);
                }
                else
                {
                    //Part not found
                }
            }
        }
        #endregion //DialogHostWithBorder

        #region TransparentHost

        /// <summary>
        /// DependencyProperty for the TransparentHost property.
        /// </summary>
        public static readonly DependencyProperty TransparentHostProperty = DependencyProperty.Register(
            "TransparentHost",
            typeof(bool),
            typeof(DialogHost),
            new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the TransparentHost
        /// </summary>
        public bool TransparentHost
        {
            get { return (bool)GetValue(TransparentHostProperty); }
            set { SetValue(TransparentHostProperty, value); }
        }

        #endregion

        #region Command Buttons private implementation

        /// <summary>
        /// Prepares the buttons.
        /// This method is executed only if header is absent; that is if no
        /// controller defines a set of buttons for this form/window.
        /// </summary>
        /// <param name="form">The form.</param>
        private void PrepareButtons(UIFormBase form)
        {
            // A preset builds standard buttons from the flags; Specific uses the descriptions the
            // form supplies.
            if (DialogHostButton == DialogHostButton.Specific)
            {
                PrepareButtons(form.SpecificButtonDescriptions);
            }
            else
            {
                PrepareButtons(DialogHostFlags);
            }
        }

        /// <summary>
        /// Prepares the buttons.
        /// This method is used when header is not absent and no button descriptions have been specified
        /// by the controller.
        /// </summary>
        /// <param name="flagsValue">The flags value.</param>
        private void PrepareButtons(int flagsValue)
        {
            // The raw flags are cast straight to DialogHostButton, so each listed preset must
            // share its numeric value with its flag combination. Any other value that is not
            // Specific reaches the default branch and throws.
            var buttonsFlags = (DialogHostButton)flagsValue;
            if (buttonsFlags != DialogHostButton.Specific)
            {
                var specificButtonsDescriptions = new List<DialogButtonDescription>();
                switch (buttonsFlags)
                {
                    case DialogHostButton.Cancel:
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Cancel });
                        break;
                    case DialogHostButton.OK:
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.OK });
                        break;
                    case DialogHostButton.OKApplyCancel:
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.OK });
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Apply });
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Cancel });
                        break;
                    case DialogHostButton.OKCancel:
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.OK });
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Cancel });
                        break;
                    case DialogHostButton.YesNo:
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Yes });
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.No });
                        break;
                    case DialogHostButton.YesNoCancel:
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Yes });
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.No });
                        specificButtonsDescriptions.Add(new DialogButtonDescription() { Button = Lanlavik.Windows.Host.DialogHostFlags.Cancel });
                        break;
                    case DialogHostButton.None:
                        break;
                    default:
                        throw new NotSupportedException("Invalid value for DialogHostButton here.");
                }
                PrepareButtons(specificButtonsDescriptions);
            }
            else
            {
                // Specific takes the form's own descriptions; without a form the buttons are left
                // unchanged.
                var currentForm = Content as UIFormBase;
                if (currentForm != null)
                {
                    PrepareButtons(currentForm.SpecificButtonDescriptions);
                }
            }
        }

        /// <summary>
        /// Initializes the internal array of buttons.
        /// This method is used in any cases ; if a header has not been set,
        /// buttons behavior is reproduced (they use the old flag system).
        /// Otherwise, a set of customized buttons can be used (but it's not mandatory).
        /// If the current form defines button descriptions, these descriptions will be
        /// used to configure the behavior of the buttons used in the dialog.
        /// Else, buttons are configured with flags behavior, and if no flag is set,
        /// buttons are hidden.
        /// </summary>
        /// <param name="buttons">The buttons.</param>
        private void PrepareButtons(IList<DialogButtonDescription> buttons)
        {
            // Descriptions are matched to template buttons by position: description 0 goes to the
            // first button in _buttons. Extra descriptions are ignored; extra buttons are
            // collapsed and lose their command, default and cancel roles.
            DialogButtonDescription currentDescription =null;
            int index = 0;
            foreach (ExtendedButton button in _buttons)
            {
                if (index < buttons.Count)
                {
                    currentDescription = buttons[index];
                    if (currentDescription != null)
                    {
                        button.Visibility = System.Windows.Visibility.Visible;
                        // A function name on the description takes precedence. Otherwise the
                        // description's right type and default visibility are copied to the
                        // button.
                        string fName = FunctionManager.GetFunction(currentDescription);
                        if (!string.IsNullOrEmpty(fName))
                        {
                            FunctionManager.SetFunction(button, fName);
                        }
                        else
                        {
                            FunctionManager.SetOverrideRightType(button, FunctionManager.GetOverrideRightType(currentDescription));
                            FunctionManager.SetDefaultVisibilityWithRightTypeNone(button, FunctionManager.GetDefaultVisibilityWithRightTypeNone(currentDescription));
                        }

                        switch (currentDescription.Button)
                        {
                            case Lanlavik.Windows.Host.DialogHostFlags.Custom1:
                            case Lanlavik.Windows.Host.DialogHostFlags.Custom2:
                            case Lanlavik.Windows.Host.DialogHostFlags.Custom3:
                            case Lanlavik.Windows.Host.DialogHostFlags.Custom4:
                            case Lanlavik.Windows.Host.DialogHostFlags.Custom5:
                                button.Type = ExtendedButtonType.CustomButton;
                                button.IsCancel = currentDescription.IsCancel;
                                button.IsDefault = currentDescription.IsDefault;
                                button.Content = currentDescription.Content;
                                button.Icon = currentDescription.Icon;
                                // The flag itself is the command parameter; CustomCommandExecute
                                // maps it back to a dialog result.
                                button.CommandParameter = currentDescription.Button;

                                button.Command = CustomButtonCommand;
                                // The enum name gives ids such as PART_Custom2Button for Custom2.
                                button.Uid = String.Format(CultureInfo.InvariantCulture, "PART_{0}Button", currentDescription.Button);
                                break;

                            case Lanlavik.Windows.Host.DialogHostFlags.OK:
                                button.Type = ExtendedButtonType.OKButton;
                                button.Command = UICommands.Ok;
                                button.IsDefault = true;
                                button.Uid = "PART_OkButton";
                                break;

                            case Lanlavik.Windows.Host.DialogHostFlags.Yes:
                                button.Type = ExtendedButtonType.YesButton;
                                button.Command = YesCommand;
                                button.IsDefault = true;
                                button.Uid = "PART_YesButton";
                                break;

                            case Lanlavik.Windows.Host.DialogHostFlags.No:
                                button.Type = ExtendedButtonType.NoButton;
                                button.Command = NoCommand;
                                button.IsCancel = true;
                                button.Uid = "PART_NoButton";
                                break;

                            case Lanlavik.Windows.Host.DialogHostFlags.Apply:
                                button.Type = ExtendedButtonType.ApplyButton;
                                button.Command = ApplyCommand;
                                button.Uid = "PART_ApplyButton";
                                break;

                            case Lanlavik.Windows.Host.DialogHostFlags.Cancel:
                                button.Type = ExtendedButtonType.CancelButton;
                                button.IsCancel = true;
                                button.Command = UICommands.Cancel;
                                button.Uid = "PART_CancelButton";
                                break;

                            // Any other flag, including None or a combination of flags, gives no
                            // button at this position.
                            default:
                                button.Visibility = System.Windows.Visibility.Collapsed;
                                button.Command = null;
                                button.IsDefault = false;
                                button.IsCancel = false;
                                break;
                        }
                        // Every button matching DefaultResult is focused in turn, so the last
                        // match keeps the focus.
                        if (this.DefaultResult == currentDescription.Button)
                        {
                            //If default button is equal to the current button, set the focus on the current button
                            button.Focus();
                        }
                    }
                    else
                    {
                        // A null entry leaves a gap. Its button is collapsed and the next
                        // description still goes to the next button.
                        button.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    button.Command = null;
                    button.IsDefault = false;
                    button.IsCancel = false;
                    button.Visibility = System.Windows.Visibility.Collapsed;
                }
                index++;
            }
        }

        #endregion

        #region Template

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (SubPart != null)
            {
                ExtractButtonsFromSubPart();
            }
            else
            {
                //No host part defined, using the touch template.
                ExtractButtonsFromTouchTemplate();
            }

            // The ribbon lookup and the wheel handler happen only while no ribbon has been found,
            // so the handler is attached at most once.
            if (_internalRibbon == null)
            {
                _internalRibbon = Template.FindName("InternalRibbon", this) as ExtendedRibbon;

                if (_internalRibbon != null)
                {
                    //Prevents the ribbon from launching the zoom animation of the RibbonMenuButton if the tool bar has 
                    //a RibbonMenuButton control. The main ribbon of the form overrides this event, and takes the focus,
                    //if this event is not handled
                    PreviewMouseWheel += new MouseWheelEventHandler(this.Ribbon_PreviewMouseWheel);

                    //Build contextual tab if necessary
                    UpdateInternalContextualToolbar(Content as UIFormBase);
                }
            }
            // Both run after the template is in place, since they look up their parts by name.
            ConfigureContentBorderPadding(this);
            ConfigureButtonPanelVisibility(this);
        }

        /// <summary>
        /// Extracts the buttons from sub part, when SubPart template part is defined.
        /// </summary>
        private void ExtractButtonsFromSubPart()
        {
            // SubPart must be a Grid, or the cast throws. Child order gives button positions, and
            // children that are not ExtendedButton are skipped.
            foreach (var uiElement in ((Grid)SubPart).Children)
            {
                AddButtonToPrivateList(uiElement as ExtendedButton);
            }
        }

        /// <summary>
        /// Extracts the buttons from touch template.
        /// </summary>
        private void ExtractButtonsFromTouchTemplate()
        {
            // Names PART_Button1 to PART_Button9 are looked up in order. Missing names are
            // skipped, so a template with only PART_Button1 and PART_Button3 gives positions 0 and
            // 1.
            for (int i = 1; i <= 9; i++)
            {
                var button = Template.FindName(string.Format(CultureInfo.InvariantCulture, "PART_Button{0}", i), this) as ExtendedButton;
                AddButtonToPrivateList(button);
            }
        }

        /// <summary>
        /// Adds ExtendedButton to the private list of buttons.
        /// </summary>
        /// <param name="button">The button.</param>
        private void AddButtonToPrivateList(ExtendedButton button)
        {
            if (button != null)
            {
                _buttons.Add(button);
            }
        }

        /// <summary>
        /// Prevents the ribbon from launching the zoom animation of the RibbonMenuButton if the tool bar has 
        /// a RibbonMenuButton control. 
        /// The main ribbon of the form overrides this event, and takes the focus, if this event is not handled
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseWheelEventArgs"/> instance containing the event data.</param>
        private void Ribbon_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Attached only after _internalRibbon was found, so it is never null here.
            if (_internalRibbon.IsMouseOver)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Services

        /// <summary>
        /// The _services
        /// </summary>
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        /// <summary>
        /// Services the specified service type.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <returns></returns>
        protected object GetService(Type serviceType)
        {
            object serviceInstance;
            // An unregistered type gives null.
            _services.TryGetValue(serviceType, out serviceInstance);
            return serviceInstance;
        }

        /// <summary>
        /// Registers the service.
        /// </summary>
        /// <param name="service">The service.</param>
        /// <param name="instance">The instance.</param>
        protected void RegisterService(Type service, object instance)
        {
            // Registering a type again replaces the earlier instance.
            _services[service] = instance;
        }
        #endregion

        #region Commands

        #region CommandBinding for UICommands.Ok

        /// <summary>
        /// Commands the binding_ ok_ can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_Host_Ok_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Commands the binding_ ok_ executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_Host_Ok_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.OK, Lanlavik.Windows.DialogResult.OK);
                OnDialogHostButtonClick(args);
                // A handler may change the result to None to keep the dialog open. Only a non-None
                // result marks the close as command-driven, so Window_Closing does not ask the
                // form a second time.
                if (args.DialogResult != Lanlavik.Windows.DialogResult.None)
                {
                    _closedByCommand = true;
                }
                // Assigned even when None, which clears any earlier result on the form.
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #region CommandBinding for UICommands.Cancel

        /// <summary>
        /// Commands the binding_ cancel_ can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_Host_Cancel_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Commands the binding_ cancel_ executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        private void CommandBinding_Host_Cancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.Cancel, Lanlavik.Windows.DialogResult.Cancel);
                OnDialogHostButtonClick(args);
                // Same rule as OK: only a result that is not None skips the closing query.
                if (args.DialogResult != Lanlavik.Windows.DialogResult.None)
                {
                    _closedByCommand = true;
                }
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #region ApplyCommand

        /// <summary>
        /// The _apply command
        /// </summary>
        private DelegateCommand _applyCommand;

        /// <summary>
        /// Gets the ApplyCommand.
        /// </summary>
        /// <value>The apply command.</value>
        public DelegateCommand ApplyCommand
        {
            get
            {
                if (_applyCommand == null)
                {
                    _applyCommand = new DelegateCommand(ApplyCommandExecute);
                }
                return _applyCommand;
            }
        }

        /// <summary>
        /// Applies the command execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ApplyCommandExecute(object parameter)
        {
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                // Apply starts with None and never sets _closedByCommand, so even if a handler
                // returns another result, the close still goes through the query in
                // Window_Closing.
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.Apply, Lanlavik.Windows.DialogResult.None);
                OnDialogHostButtonClick(args);
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #region YesCommand

        /// <summary>
        /// The _yes command
        /// </summary>
        private DelegateCommand _yesCommand;

        /// <summary>
        /// Gets the YesCommand.
        /// </summary>
        /// <value>The yes command.</value>
        public DelegateCommand YesCommand
        {
            get
            {
                if (_yesCommand == null)
                {
                    _yesCommand = new DelegateCommand(CommandBinding_Host_Yes_Executed);
                }
                return _yesCommand;
            }
        }

        /// <summary>
        /// Executes the yes command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void CommandBinding_Host_Yes_Executed(object parameter)
        {
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.Yes, Lanlavik.Windows.DialogResult.Yes);
                OnDialogHostButtonClick(args);

                // Same rule as OK: a handler returning None keeps the dialog open.
                if (args.DialogResult != Lanlavik.Windows.DialogResult.None)
                {
                    _closedByCommand = true;
                }
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #region NoCommand

        /// <summary>
        /// The _no command
        /// </summary>
        private DelegateCommand _noCommand;

        /// <summary>
        /// Gets the NoCommand.
        /// </summary>
        /// <value>The no command.</value>
        public DelegateCommand NoCommand
        {
            get
            {
                if (_noCommand == null)
                {
                    _noCommand = new DelegateCommand(CommandBinding_Host_No_Executed);
                }
                return _noCommand;
            }
        }

        /// <summary>
        /// Executes the no command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void CommandBinding_Host_No_Executed(object parameter)
        {
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.No, Lanlavik.Windows.DialogResult.No);
                OnDialogHostButtonClick(args);

                // Same rule as OK: a handler returning None keeps the dialog open.
                if (args.DialogResult != Lanlavik.Windows.DialogResult.None)
                {
                    _closedByCommand = true;
                }
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #region NoneCommand

        /// <summary>
        /// The _none command
        /// </summary>
        private DelegateCommand _noneCommand;

        /// <summary>
        /// Gets the NoneCommand.
        /// </summary>
        /// <value>The none command.</value>
        public DelegateCommand NoneCommand
        {
            get
            {
                if (_noneCommand == null)
                {
                    _noneCommand = new DelegateCommand(CommandBinding_Host_None_Executed);
                }
                return _noneCommand;
            }
        }

        /// <summary>
        /// Executes the none command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void CommandBinding_Host_None_Executed(object parameter)
        {
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                // Like Apply, this never marks a command close.
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.None, Lanlavik.Windows.DialogResult.None);
                OnDialogHostButtonClick(args);
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #region Custom Command

        /// <summary>
        /// The _custom command
        /// </summary>
        private ICommand _customCommand;

        /// <summary>
        /// Gets the customCommand.
        /// </summary>
        /// <value>The custom button command.</value>
        public ICommand CustomButtonCommand
        {
            get
            {
                if (_customCommand == null)
                {
                    _customCommand = new UIDelegateCommand(CustomCommandExecute, CustomCommandCanExecute);
                }
                return _customCommand;
            }
        }

        /// <summary>
        /// Determines whether the custom command can execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>
        /// true if can execute, false otherwise.
        /// </returns>
        private bool CustomCommandCanExecute(object parameter)
        {
            var currentForm = Content as UIFormBase;
            // Only a boxed DialogHostFlags gives a value. With any other parameter, or without a
            // form, the button stays enabled.
            var args = parameter as DialogHostFlags?;
            if (currentForm != null && args.HasValue)
            {
                return currentForm.OnCustomButtonCanExecute(args.Value);
            }
            return true;
        }

        /// <summary>
        /// Executes the custom command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void CustomCommandExecute(object parameter)
        {
            var currentForm = Content as UIFormBase;
            var customResultSender = parameter as DialogHostFlags?;
            DialogResult dialogResult = Lanlavik.Windows.DialogResult.None;
            // Checked before the form, so a wrong parameter throws even when there is no form.
            if (!customResultSender.HasValue)
            {
                throw new ArgumentException("Parameter is not a DialogHostFlags. Unable to determine which custom button has been clicked on.", "parameter");
            }
            // Standard flags map to their own results too. Unknown flags give None, which never
            // marks a command close.
            switch ((int)customResultSender.Value)
            {
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Custom1: dialogResult = Lanlavik.Windows.DialogResult.Custom1; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Cancel: dialogResult = Lanlavik.Windows.DialogResult.Cancel; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.No: dialogResult = Lanlavik.Windows.DialogResult.No; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.OK: dialogResult = Lanlavik.Windows.DialogResult.OK; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Yes: dialogResult = Lanlavik.Windows.DialogResult.Yes; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Custom2: dialogResult = Lanlavik.Windows.DialogResult.Custom2; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Custom3: dialogResult = Lanlavik.Windows.DialogResult.Custom3; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Custom4: dialogResult = Lanlavik.Windows.DialogResult.Custom4; break;
                case (int)Lanlavik.Windows.Host.DialogHostFlags.Custom5: dialogResult = Lanlavik.Windows.DialogResult.Custom5; break;
                default: dialogResult = Lanlavik.Windows.DialogResult.None; break;
            }
            if (currentForm != null)
            {
                DialogHostButtonClickEventArgs args = new DialogHostButtonClickEventArgs(customResultSender.Value, dialogResult);
                OnDialogHostButtonClick(args);
                if (args.DialogResult != Lanlavik.Windows.DialogResult.None)
                {
                    _closedByCommand = true;
                }
                currentForm.DialogResult = args.DialogResult;
            }
        }
        #endregion

        #endregion

        #region Window_Closing

        /// <summary>
        /// Handles the Closing event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Decides whether the host may close. A close not started by a command is first put to
            // the form as a click, then the form's own Close must agree.
            var currentForm = Content as UIFormBase;
            if (currentForm != null)
            {
                //Simulate a DialogHostButtonClick Control to determine if dialog must be closed.
                var args = new DialogHostButtonClickEventArgs(Lanlavik.Windows.Host.DialogHostFlags.None, Lanlavik.Windows.DialogResult.Cancel);
                // Only a close not started by a button command is offered to the form. The
                // simulated click starts with Cancel, and a handler that turns the result into
                // None stops the window from closing.
                if (!_closedByCommand)
                {
                    OnDialogHostButtonClick(args);
                    if (args.DialogResult == Lanlavik.Windows.DialogResult.None)
                    {
                        //Prevent window closing.
                        e.Cancel = true;
                        currentForm.DialogResult = Lanlavik.Windows.DialogResult.None;
                    }
                }
                //Try to close content and use this result to close the host.
                currentForm.InternalDesiredResult = args.DialogResult;
                // The desired result is stored before Close so the form can read it while closing.
                // After a command it still holds the untouched Cancel, but then it is not copied
                // back below.
                if (!e.Cancel)
                {
                    // If Close returns false, the window close is cancelled and the form's result
                    // is reset to None, so a refused close leaves no result behind.
                    var res = currentForm.Close();
                    if (res)
                    {
                        // After a command, the form already holds the result that command set, so
                        // it is not overwritten here.
                        if (!_closedByCommand)
                        {
                            currentForm.DialogResult = currentForm.InternalDesiredResult;
                        }
                    }
                    else
                    {
                        currentForm.DialogResult = Lanlavik.Windows.DialogResult.None;
                    }
                    e.Cancel = !res;
                }
            }
        }
        #endregion

        #region DialogHostButtonClick Event

        /// <summary>
        /// Occurs when a DialogHost button is clicked.
        /// </summary>
        [Category("Behavior")]
        public event DialogHostButtonClickEventHandler DialogHostButtonClick
        {
            add { AddHandler(DialogHostButtonClickEvent, value); }
            remove { RemoveHandler(DialogHostButtonClickEvent, value); }
        }

        /// <summary>
        /// The DialogHostButtonClick routed event.
        /// </summary>
        public static readonly RoutedEvent DialogHostButtonClickEvent = EventManager.RegisterRoutedEvent(
            "DialogHostButtonClick",
            RoutingStrategy.Bubble,
            typeof(DialogHostButtonClickEventHandler),
            typeof(DialogHost));

        /// <summary>
        /// OnDialogHostButtonClick Event
        /// </summary>
        /// <param name="e">The <see cref="DialogHostButtonClickEventArgs"/> instance containing the event data.</param>
        private void OnDialogHostButtonClick(DialogHostButtonClickEventArgs e)
        {
            // The event is raised on the content and bubbles up from there. Content that is not a
            // UserControl gets no event, and the default result stands.
            var content = Content as UserControl;
            if (content != null)
            {
                content.RaiseEvent(e);
            }
        }
        #endregion

        #region AutomationPeer



        /// <summary>
        /// Creates <see cref="T:System.Windows.Automation.Peers.WindowAutomationPeer"/> for this <see cref="T:System.Windows.Window"/>. This automation peer is responsible for providing a client and control type to recognize, appropriate control patterns to interact with this <see cref="T:System.Windows.Window"/> and to avail relavent accessibility properties.
        /// </summary>
        /// <returns>
        /// WindowAutomationPeer for this object.
        /// </returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // With automation peers turned off, a replacement peer is returned instead.
            if (ApplicationBase.IsUseAutomationPeer)
            {
                return base.OnCreateAutomationPeer();
            }
            return new FakeWindowAutomationPeer();
        }
        #endregion
    }
}
