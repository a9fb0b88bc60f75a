/*
 * Builds the per-group header area of an extended data grid's expander from a shared header
 * description. At construction it takes the data context, then copies each of the description's
 * summary rows into its own collection as InternalExtendedDataGridInformationRow instances.
 * SummaryLines therefore reads the description's rows and VisualSummaryLines the copies. When the
 * grid is ready, ReinitializeSection turns each copy into an ExtendedDataGrid control, binds its
 * first-column offset to the grid's layout and the expander's level, stacks the controls
 * horizontally and places them in the expander's content presenter. Marking itself initialized
 * then stops grid events from triggering further rebuilds.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Windows.Controls;
namespace Lanlavik.Windows.Controls
{
    internal sealed class InternalExtendedDataGridGroupExpander : ExtendedDataGridInformationSectionDescription
    {
        private StackPanel _internalStackPanel;

        private ExtendedDataGridGroupHeaderDescription _description;
        private ExtendedDataGridExpander _expanderOwner;

        public InternalExtendedDataGridGroupExpander(ExtendedDataGridGroupHeaderDescription parentDescription) : this(parentDescription, null)
        {
        }

        internal InternalExtendedDataGridGroupExpander(ExtendedDataGridGroupHeaderDescription parentDescription, object dataContext)
        {
            if (parentDescription == null)
            {
                throw new ArgumentNullException("parentDescription");
            }
            this._description = parentDescription;
            // DataContext is set before cloning so each copy is built with it. The base
            // NotifySummaryLineAdded then assigns the same value again as each copy is added.
            this.DataContext = dataContext;
            this.CloneSummaryLines();
            this.SyncProperties();
        }
        private void CloneSummaryLines()
        {
            foreach (ExtendedDataGridInformationRow line in this.Description.SummaryLines)
            {
                var clone = new InternalExtendedDataGridInformationRow(line, this.DataContext);
                this.VisualSummaryLines.Add(clone);
            }
        }
        public ExtendedDataGridGroupHeaderDescription Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }
        /// <summary>
        /// Declared without override, so it hides the base property. Code holding this type gets
        /// the description's rows, while code holding the base type, including the DataContext
        /// callback, gets the copies.
        /// </summary>
        public ExtendedDataGridInformationRowCollection SummaryLines
        {
            get
            {
                return this.Description.SummaryLines;
            }
        }
        public ExtendedDataGridInformationRowCollection VisualSummaryLines
        {
            get
            {
                return base.SummaryLines;
            }
        }
        internal ExtendedDataGridExpander ExpanderOwner
        {
            get { return _expanderOwner; }
            set
            {
                if (_expanderOwner != value)
                {
                    _expanderOwner = value;
                }
            }
        }

        /// <summary>
        /// The three checks throw rather than return false. ExpanderOwner and its content presenter
        /// must therefore be assigned before DataGridOwner, whose setter calls this method at once.
        /// </summary>
        protected override bool ReinitializeSection()
        {
            if (this.DataGridOwner == null)
            {
                throw new InvalidOperationException("this.DataGridOwner = null");
            }
            if (this.ExpanderOwner == null)
            {
                throw new InvalidOperationException("this.ExpanderOwner = null");
            }
            if (this.ExpanderOwner.ExpanderContentPresenter == null)
            {
                throw new InvalidOperationException("this.DataGridOwner.InternalExpanderContentPresenter = null");
            }

            if (!base.ReinitializeSection())
            {
                return false;
            }

            // The panel is created once and reused; later rebuilds clear its children so controls
            // from the previous pass do not accumulate.
            if (this._internalStackPanel == null)
            {
                this._internalStackPanel = new StackPanel()
                {
                    Orientation = System.Windows.Controls.Orientation.Horizontal
                };
            }
            else
            {
                this._internalStackPanel.Children.Clear();
            }

            foreach (ExtendedDataGridInformationRow line in this.VisualSummaryLines)
            {
                // Each copied row produces a fresh control on every rebuild. The cast throws if
                // CreateSummaryLineControl returns anything other than an ExtendedDataGrid.
                var lineControl = (ExtendedDataGrid)line.CreateSummaryLineControl(false);
                lineControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

                // Five of the six bindings read from the expander's parent grid; the level comes
                // from the expander itself.
                var dataGridGroupIndentation = _expanderOwner.ParentDataGrid;
                // The converter receives the six bound values in the order they are added below,
                // with 4.0 as parameter, so adding or reordering bindings changes what it sees. A
                // later change to any of them recomputes MasterDataGridFirstColumnDelta on the row
                // control.
                var b = new MultiBinding()
                {
                    Converter = new DataGridExpanderExpanderRowHeaderFirstColumnDeltaConverter(),
                    ConverterParameter = (double)4
                };
                b.Bindings.Add(new Binding()
                {
                    Source = dataGridGroupIndentation,
                    Path = new System.Windows.PropertyPath(Microsoft.Windows.Controls.DataGrid.CellsPanelHorizontalOffsetProperty)
                });
                b.Bindings.Add(new Binding()
                {
                    Source = dataGridGroupIndentation,
                    Path = new System.Windows.PropertyPath(Microsoft.Windows.Controls.DataGrid.SelectionModeProperty)
                });
                b.Bindings.Add(new Binding()
                {
                    Source = dataGridGroupIndentation,
                    Path = new System.Windows.PropertyPath(Microsoft.Windows.Controls.DataGrid.HeadersVisibilityProperty)
                });
                b.Bindings.Add(new Binding()
                {
                    Source = dataGridGroupIndentation,
                    Path = new System.Windows.PropertyPath(ExtendedDataGrid.GroupDescriptionsCountProperty)
                });
                b.Bindings.Add(new Binding()
                {
                    Source = this._expanderOwner,
                    Path = new System.Windows.PropertyPath(ExtendedDataGridExpander.LevelProperty)
                });
                b.Bindings.Add(new Binding()
                {
                    Source = dataGridGroupIndentation,
                    Path = new System.Windows.PropertyPath(Microsoft.Windows.Controls.DataGrid.RowHeaderWidthProperty)
                });
                BindingOperations.SetBinding(lineControl, ExtendedDataGrid.MasterDataGridFirstColumnDeltaProperty, b);

                this._internalStackPanel.Children.Add(lineControl);
            }

            // Replaces whatever the presenter showed before with this panel.
            this.ExpanderOwner.ExpanderContentPresenter.Content = this._internalStackPanel;

            SetVisibility(this.Visibility);
            // Unsubscribes from the grid's events, so item or visibility changes no longer rebuild
            // the header until IsInitialized becomes false again, as Detach does.
            this.IsInitialized = true;
            return true;
        }
        protected override void SetVisibility(System.Windows.Visibility visibility)
        {
            // Tests the description's rows, not the copies; with no rows, the presenter's
            // visibility is left untouched.
            if (this.SummaryLines.Any())
            {
                this.ExpanderOwner.ExpanderContentPresenter.Visibility = visibility;
            }
        }
        private void SyncProperties()
        {
            ExtendedDataGridUtils.SyncDependencyObjectProperty(this.Description, this, VisibilityProperty);
        }
        protected internal override void Detach()
        {
            base.Detach();
        }
    }
}
