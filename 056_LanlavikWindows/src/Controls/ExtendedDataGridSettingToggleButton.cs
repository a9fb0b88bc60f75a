/*
 * A toggle button for the grid's setting actions that is collapsed while its Actions collection
 * has a count of zero. When the collection holds exactly one action named
 * ExtendedDataGrid.SettingActionName, it acts as a plain command button: coercion keeps IsChecked
 * false, and the Click handler runs that action's command and marks the event handled. The
 * visibility binding uses the collection instance as its source, so it is rebuilt whenever the
 * Actions property is replaced.
 */
namespace Lanlavik.Windows.Controls
{
    using System.Windows.Controls.Primitives;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Data;

    using Lanlavik.Windows.Input.Primitives;

    public class ExtendedDataGridSettingToggleButton : ToggleButton
    {
        #region Actions

        public static readonly DependencyProperty ActionsProperty;

        #endregion Actions

        #region Constructors

        static ExtendedDataGridSettingToggleButton()
        {
            // The change callback rebinds the visibility to the new collection.
            ActionsProperty = DependencyProperty.Register("Actions", typeof(ObservableCollection<ActionBase>), typeof(ExtendedDataGridSettingToggleButton), new PropertyMetadata(null, OnActionsPropertyChanged));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedDataGridSettingToggleButton), new FrameworkPropertyMetadata(typeof(ExtendedDataGridSettingToggleButton)));
            // The inherited IsChecked property gets a coerce callback so that the single-setting
            // case can force the button to stay unchecked.
            ToggleButton.IsCheckedProperty.OverrideMetadata(typeof(ExtendedDataGridSettingToggleButton), new FrameworkPropertyMetadata(null, OnIsCheckedPropertyCoerce));
        }

        public ExtendedDataGridSettingToggleButton()
        {
            // Bound here while Actions still holds its default value, then bound again from the
            // change callback each time Actions is assigned.
            ApplyVisibilityBinding();
            Click += ExtendedDataGridSettingToggleButton_Click;
        }

        #endregion Constructors

        #region Callback

        /// <summary>
        /// Actions is read only when IsChecked is evaluated, so the coerced value reflects the
        /// collection as it was at that moment.
        /// </summary>
        private static object OnIsCheckedPropertyCoerce(DependencyObject d, object baseValue)
        {
            ExtendedDataGridSettingToggleButton dataGridSettingToggleButton = (ExtendedDataGridSettingToggleButton)d;

            if (dataGridSettingToggleButton.Actions != null && dataGridSettingToggleButton.Actions.Count == 1 && dataGridSettingToggleButton.Actions[0].Name == ExtendedDataGrid.SettingActionName)
            {
                return false;
            }

            return baseValue;
        }

        private void ExtendedDataGridSettingToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // Same single-action test as the coercion; any other collection lets the toggle behave
            // normally.
            if (Actions != null && Actions.Count == 1 && Actions[0].Name == ExtendedDataGrid.SettingActionName)
            {
                // Raise the ActionBase execution
                Actions[0].Command.Execute(Actions[0].CommandParameter);
                // Marked handled after running the command so the click does not travel further up
                // the tree.
                e.Handled = true;
            }
        }

        #endregion Callback

        #region Private Methods

        private void ApplyVisibilityBinding()
        {
            // ObservableCollection raises a property change for Count, so the visibility follows
            // items being added and removed.
            Binding visibilityBinding = new Binding("Count");
            // The source is fixed at the moment the binding is created, which is why replacing
            // Actions needs a new binding.
            visibilityBinding.Source = Actions;
            visibilityBinding.Converter = new CountToVisibilityConverter();

            this.SetBinding(ToggleButton.VisibilityProperty, visibilityBinding);
        }

        #endregion Private Methods

        #region Public Properties

        public ObservableCollection<ActionBase> Actions
        {
            get { return (ObservableCollection<ActionBase>)GetValue(ActionsProperty); }
            set { SetValue(ActionsProperty, value); }
        }

        #endregion Public Properties

        #region Private static methods

        /// <summary>
        /// Rebinds visibility to the new collection; the previous binding is replaced by SetBinding
        /// on the same property.
        /// </summary>
        private static void OnActionsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGridSettingToggleButton dataGridSettingToggleButton = (ExtendedDataGridSettingToggleButton)d;
            dataGridSettingToggleButton.ApplyVisibilityBinding();
        }

        #endregion Private static methods
    }
}
