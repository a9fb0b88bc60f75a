/*
 * Builds a toolbar group whose controls switch the display mode of a form. At construction it
 * creates, for every registered mode, a standalone toggle button, and for each mode in a group
 * also a menu item inside one split button per group; every control is collapsed at first.
 * SetAvailableMode then reads the allowed modes of the current form and shows either a mode's
 * button or its menu item with the group's split button. All the controls send
 * ChangeDisplayDataModeCommand with the mode as parameter to the current form, and Check marks the
 * visible control for a given mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Lanlavik.Windows.Input.Primitives;
using System.Windows;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// DataMode DataMode used to control the display modes DataContext of an Document.
    /// </summary>
    public class ToolBarDisplayDataModeAction : ToolBarGroupAction
    {
        #region Fields

        /// <summary>
        /// An explicitly assigned form; while it is null, CurrentForm falls back to the host's
        /// current form.
        /// </summary>
        private UIFormBase _currentForm = null;

        /// <summary>
        /// Keyed by group id; holds one split button per mode group.
        /// </summary>
        private readonly Dictionary<string, ToolBarToggleSplitButtonAction> _splitButtons = new Dictionary<string, ToolBarToggleSplitButtonAction>();

        /// <summary>
        /// Keyed by mode id; holds the menu items of grouped modes only.
        /// </summary>
        private readonly Dictionary<string, ToolBarMenuItemAction> _menuItems = new Dictionary<string, ToolBarMenuItemAction>();

        /// <summary>
        /// Keyed by mode id; holds a button for every mode, grouped or not.
        /// </summary>
        private readonly Dictionary<string, ToolBarToggleButtonAction> _buttons = new Dictionary<string, ToolBarToggleButtonAction>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBarDisplayDataModeAction"/> class.
        /// </summary>
        public ToolBarDisplayDataModeAction()
        {
            InitializeAvailableMode();
            // Runs after the controls exist; at this point _currentForm is null, so visibility
            // follows the host's current form.
            SetAvailableMode();
        }
        #endregion Constructors

        #region Properties
        #region CurrentForm  UIBaseForm Associated to the DisplayDataMode
        /// <summary>
        /// Gets or sets the current UIFormBase associated to the DisplayDataMode.
        /// </summary>
        /// <value>
        /// The current form.
        /// </value>
        public UIFormBase CurrentForm
        {
            get
            {
                return _currentForm == null ? Lanlavik.Windows.Host.UIManager.Instance.CurrentForm : _currentForm;
            }
            set
            {
                // Visibility and command targets are recomputed only on a real change; assigning
                // null reverts to the host's form.
                if (_currentForm != value)
                {
                    _currentForm = value;
                    SetAvailableMode();
                }
            }
        }
        #endregion
        #endregion Properties

        #region Methods

        /// <summary>
        /// Initializes the available mode.
        /// </summary>
        private void InitializeAvailableMode()
        {
            foreach (DisplayDataMode mode in DisplayDataMode.Modes.Values)
            {
                // A grouped mode gets a menu item in its group's split button in addition to the
                // button created below; SetAvailableMode later picks which of the two is shown.
                if (mode.Group != null)
                {

                    // The split button is built only for the first mode of each group; later modes
                    // of the same group reuse it.
                    if (!_splitButtons.ContainsKey(mode.Group.Id))
                    {
                        ToolBarToggleSplitButtonAction splitButton = new ToolBarToggleSplitButtonAction();
                        ResourceStringOperations.SetResourceString(splitButton, HeaderProperty, mode.Group.ResourceId, mode.Source);
                        ResourceStringOperations.SetResourceString(splitButton, HelpHeaderProperty, mode.Group.TooltipResourceId, mode.Source);
                        Binding iconBinding = new Binding("Icon");
                        iconBinding.Source = mode.Group;
                        BindingOperations.SetBinding(splitButton, IconProperty, iconBinding);
                        splitButton.Visibility = Visibility.Collapsed;
                        _splitButtons.Add(mode.Group.Id, splitButton);
                    }

                    ToolBarMenuItemAction menuItem = new ToolBarMenuItemAction();
                    Binding imageBinding = new Binding("Icon");
                    imageBinding.Source = mode;
                    BindingOperations.SetBinding(menuItem, IconProperty, imageBinding);
                    ResourceStringOperations.SetResourceString(menuItem, HeaderProperty, mode.ResourceId, mode.Source);
                    ResourceStringOperations.SetResourceString(menuItem, HelpHeaderProperty, mode.TooltipResourceId, mode.Source);
                    menuItem.Command = DisplayDataMode.ChangeDisplayDataModeCommand;
                    menuItem.CommandParameter = mode;
                    // The target is captured now; SetAvailableMode later retargets the menu items
                    // and the buttons, but not the split buttons.
                    menuItem.CommandTarget = CurrentForm;
                    menuItem.Visibility = Visibility.Collapsed;
                    _menuItems.Add(mode.Id, menuItem);
                    _splitButtons[mode.Group.Id].Controls.Add(menuItem);

                    menuItem.Name = "x" + mode.Id + "DisplayDataMode";

                    // The split button joins Controls once, at the position of its group's first
                    // mode.
                    if (!Controls.Contains(_splitButtons[mode.Group.Id]))
                    {
                        Controls.Add(_splitButtons[mode.Group.Id]);
                    }
                }

                ToolBarToggleButtonAction action = new ToolBarToggleButtonAction();
                Binding imageBinding1 = new Binding("Icon");
                imageBinding1.Source = mode;
                BindingOperations.SetBinding(action, IconProperty, imageBinding1);
                ResourceStringOperations.SetResourceString(action, HeaderProperty, mode.ResourceId, mode.Source);
                ResourceStringOperations.SetResourceString(action, HelpHeaderProperty, mode.TooltipResourceId, mode.Source);
                action.Command = DisplayDataMode.ChangeDisplayDataModeCommand;
                action.CommandParameter = mode;
                action.CommandTarget = CurrentForm;
                action.Visibility = Visibility.Collapsed;

                action.Name = "x" + mode.Id + "DisplayDataMode";

                _buttons.Add(mode.Id, action);

                Controls.Add(action);
            }
        }


        /// <summary>
        /// Checks the specified mode in the UI.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void Check(DisplayDataMode mode)
        {
            if (mode == null)
                return;
            ICheckable modeItem = null;
            // A visible menu item wins over a visible button for the same mode; if neither is
            // visible, or the mode id is unknown, nothing is checked.
            if (_menuItems.ContainsKey(mode.Id) && (_menuItems[mode.Id].Visibility == Visibility.Visible))
                modeItem = _menuItems[mode.Id];
            else if (_buttons.ContainsKey(mode.Id) && (_buttons[mode.Id].Visibility == Visibility.Visible))
                modeItem = _buttons[mode.Id];

            if (modeItem != null)
                modeItem.IsChecked = true;

        }

        /// <summary>
        /// Sets the available mode.
        /// </summary>
        private void SetAvailableMode()
        {
            // The hash makes a group name per instance, so toolbars built from separate instances
            // keep their check groups apart.
            int hashCode = this.GetHashCode();

            //mise à jour s'il n'y a pas de currentform ou si ce dernier est dans un items swapper
            bool doUpdate = (CurrentForm == null || (CurrentForm.Parent as Windows.Controls.ItemsSwapper) != null);

            //si le doupdate n'est pas actif on sort
            if ( !doUpdate) {
                // A form that is not hosted in an ItemsSwapper leaves every control exactly as it
                // was.
                return;
            }

            // Every control is first collapsed and given the group name, so only the modes allowed
            // by the current form are shown afterwards.
            foreach (string splitKey in _splitButtons.Keys)
            {
                ToolBarToggleSplitButtonAction splitBtn = _splitButtons[splitKey];
                splitBtn.Visibility = Visibility.Collapsed;
                splitBtn.SetValue(CheckGroupManager.GroupNameProperty, "DisplayModesGroup" + hashCode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            foreach (string menukey in _menuItems.Keys)
            {
                ToolBarMenuItemAction menuItem = _menuItems[menukey];
                menuItem.Visibility = Visibility.Collapsed;
                menuItem.SetValue(CheckGroupManager.GroupNameProperty, "DisplayModesGroup" + hashCode.ToString(System.Globalization.CultureInfo.InvariantCulture));
                menuItem.CommandTarget = CurrentForm;
            }

            foreach (string buttonKey in _buttons.Keys)
            {
                ToolBarToggleButtonAction buttonItem = _buttons[buttonKey];
                buttonItem.Visibility = Visibility.Collapsed;
                buttonItem.SetValue(CheckGroupManager.GroupNameProperty, "DisplayModesGroup" + hashCode.ToString(System.Globalization.CultureInfo.InvariantCulture));
                buttonItem.CommandTarget = CurrentForm;
            }

            if (CurrentForm != null)
            {

                DisplayDataModeCollection ocStatic = CurrentForm.AllowedDisplayDataModes;
                // The groups are shared by every instance, so their Modes lists are emptied and
                // refilled from this form's allowed modes before they are counted.
                foreach (DisplayDataModeGroup group in DisplayDataMode.Groups)
                    group.Modes.Clear();

                if (ocStatic != null)
                {
                    foreach (DisplayDataMode mode in ocStatic)
                    {
                        if (mode.Group != null)
                        {
                            // The Contains check keeps a mode listed twice in the allowed
                            // collection from counting twice in its group.
                            if (!mode.Group.Modes.Contains(mode))
                            {
                                mode.Group.Modes.Add(mode);
                            }
                        }
                    }

                    // Every allowed mode must have been registered when this instance was built;
                    // otherwise the dictionary lookups below throw KeyNotFoundException.
                    foreach (DisplayDataMode mode in ocStatic)
                    {
                        // A mode with no group, or the only allowed mode of its group, gets its
                        // standalone button. For example, with only ImageWithLargeSize allowed the
                        // image group counts 1, so that button shows and the split button stays
                        // collapsed.
                        if (mode.Group == null || (mode.Group != null && mode.Group.Modes.Count < 2))
                            _buttons[mode.Id].Visibility = Visibility.Visible;

                        if (mode.Group != null)
                        {
                            // With two or more allowed modes in a group, for example small and
                            // normal image, both appear as menu items under the visible split
                            // button instead of as buttons.
                            if (mode.Group.Modes.Count > 1)
                            {
                                _menuItems[mode.Id].Visibility = Visibility.Visible;
                                _splitButtons[mode.Group.Id].Visibility = Visibility.Visible;
                            }
                        }
                    }
                }

            }

        }

        #endregion Methods
    }
}
