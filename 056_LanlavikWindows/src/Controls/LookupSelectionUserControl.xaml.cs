using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Descriptor;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Logique d'interaction pour LookupSelectionUserControl.xaml
    /// </summary>
    public partial class LookupSelectionUserControl
    {

        #region AssociatedDataGrid

        /// <summary>
        /// Identifies the <see cref="AssociatedDataGrid"/> dependency property.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "StyleCop warning disabled")]
        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Wrapped in a property")]
        public static readonly DependencyProperty AssociatedDataGridProperty =
            DependencyProperty.Register(
                    "AssociatedDataGrid",
                    typeof(ExtendedDataGrid),
                    typeof(LookupSelectionUserControl),
                    new PropertyMetadata(null, OnAssociatedDataGridPropertyChanged));

        /// <summary>
        /// Gets OR sets the <see cref="ExtendedDataGrid"/> that is associated with this instance.
        /// F31453
        /// </summary>
        public ExtendedDataGrid AssociatedDataGrid
        {
            get { return (ExtendedDataGrid)GetValue(AssociatedDataGridProperty); }
            set { SetValue(AssociatedDataGridProperty, value); }
        }

        /// <summary>
        /// Occurs when <see cref="AssociatedDataGridProperty"/> change.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnAssociatedDataGridPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as LookupSelectionUserControl;
            if (element == null)
            {
                return;
            }

            // The existing binding reads from the previous grid, so it is removed before the
            // control is either collapsed or bound to the new grid.
            if (BindingOperations.IsDataBound(element, VisibilityProperty))
            {
                BindingOperations.ClearBinding(element, VisibilityProperty);
            }

            var oldDataGrid = e.OldValue as ExtendedDataGrid;
            if (oldDataGrid != null)
            {
                // Detaching from the replaced grid stops its filter runs from clearing
                // ShowOnlySelectedItems here. It also keeps that grid's event from holding this
                // control alive.
                oldDataGrid.ColumnFilterCommandExecuted -= element.AssociatedDataGrid_ColumnFilterCommandExecuted;
            }

            var newDataGrid = e.NewValue as ExtendedDataGrid;
            if (newDataGrid == null)
            {
                // Without a grid, the control matches the collapsed default set in the static
                // constructor.
                element.Visibility = Visibility.Collapsed;
                return;
            }

            // The binding is built from the DataContext as it is at this moment. A later
            // DataContext change does not rebuild it, only a new grid does.
            element.CreateVisibilityBinding();
            newDataGrid.ColumnFilterCommandExecuted += element.AssociatedDataGrid_ColumnFilterCommandExecuted;
        }

        #endregion

        #region ShowOnlySelectedItems

        /// <summary>
        /// Identifies the <see cref="ShowOnlySelectedItems"/> dependency property.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "StyleCop warning disabled")]
        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Wrapped in a property")]
        public static readonly DependencyProperty ShowOnlySelectedItemsProperty =
            DependencyProperty.Register(
                    "ShowOnlySelectedItems",
                    typeof(bool),
                    typeof(LookupSelectionUserControl),
                    new PropertyMetadata(false));

        /// <summary>
        /// Gets OR sets the <see cref="bool" /> that determines if we filter or not the current <see cref="AssociatedDataGrid"/>.
        /// F31453
        /// </summary>
        public bool ShowOnlySelectedItems
        {
            get { return (bool)GetValue(ShowOnlySelectedItemsProperty); }
            set { SetValue(ShowOnlySelectedItemsProperty, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes static members of the <see cref="LookupSelectionUserControl"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Reviewed. Suppression is OK here due to dependency and metadata requirement.")]
        static LookupSelectionUserControl()
        {
            // Change the default visibility
            VisibilityProperty.OverrideMetadata(typeof(LookupSelectionUserControl), new FrameworkPropertyMetadata(Visibility.Collapsed));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupSelectionUserControl"/> class.
        /// </summary>
        public LookupSelectionUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Occurs when <see cref="AssociatedDataGrid"/> has executed filter command.
        /// </summary>
        /// <param name="sender">The <see cref="AssociatedDataGrid"/> that sent this event.</param>
        /// <param name="e">The event data.</param>
        private void AssociatedDataGrid_ColumnFilterCommandExecuted(object sender, EventArgs e)
        {
            // Running a column filter switches off the show-only-selected filter. The value is
            // written only when it is true, so a run with the option already off changes nothing.
            if (ShowOnlySelectedItems)
            {
                ShowOnlySelectedItems = false;
            }
        }

        /// <summary>
        /// Creates visibility binding for <see cref="AssociatedDataGrid"/>.
        /// </summary>
        private void CreateVisibilityBinding()
        {
            var lookupModule = this.DataContext as IUILookupModule;
            // These are hard casts, so a CurrentKind or ControlDescriptor of another type throws
            // instead of falling back to the grid-only binding. Only null passes through.
            var uiKind = lookupModule == null ? null : (UILookupKind)lookupModule.CurrentKind;
            var form = uiKind == null ? null : (FormDescriptor)uiKind.ControlDescriptor;

            // Without a form descriptor, visibility follows the grid's SelectionMode alone.
            if (form == null)
            {
                // No existing form (selection maybe not configured)
                var binding = new Binding("SelectionMode")
                                  {
                                      Source = AssociatedDataGrid,
                                      Converter = new SelectionModeToVisibilityConverter()
                                  };
                this.SetBinding(VisibilityProperty, binding);
            }
            else
            {
                // Creates MultiBinding
                var binding = new MultiBinding() { Converter = new SelectionModeToVisibilityConverter() };
                // A MultiBinding hands its values to the converter in the order they are added.
                // The form flag comes first and SelectionMode second, so reordering these lines
                // changes what the converter receives.
                binding.Bindings.Add(new Binding("ShowCounterAndSelectedItemsFilterCheckBox") { Source = form });
                binding.Bindings.Add(new Binding("SelectionMode") { Source = AssociatedDataGrid });

                this.SetBinding(VisibilityProperty, binding);
            }
        }
        #endregion
    }
}
