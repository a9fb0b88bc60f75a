/*
 * Builds the per-group footer area of an extended data grid's expander from a shared footer
 * description. It follows the same steps as the group header section, without the column alignment
 * bindings. The constructor stores the description and data context and copies each description
 * row into its own collection. Once the grid is loaded and visible, ReinitializeSection turns each
 * copy into a control, stacks them horizontally in the expander's footer presenter, applies
 * visibility and marks the section initialized, which stops further rebuilds from grid events.
 */
using System;
using System.Windows.Controls;
namespace Lanlavik.Windows.Controls
{
    internal sealed class InternalExtendedDataGridGroupFooter : ExtendedDataGridInformationSectionDescription
    {
        private StackPanel _internalStackPanel;
        #region Properties

        private ExtendedDataGridExpander _expanderOwner;

        private ExtendedDataGridGroupFooterDescription _description;

        #endregion Properties
        public InternalExtendedDataGridGroupFooter(ExtendedDataGridGroupFooterDescription parentDescription) : this(parentDescription, null)
        {
        }
        internal InternalExtendedDataGridGroupFooter(ExtendedDataGridGroupFooterDescription parentDescription, object dataContext)
        {
            if (parentDescription == null)
            {
                throw new ArgumentNullException("parentDescription");
            }
            this._description = parentDescription;
            // At this point the base collection is still empty, so the DataContext callback
            // touches no rows. The copies get the context only through their constructor.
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
        public ExtendedDataGridGroupFooterDescription Description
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
        protected override bool ReinitializeSection()
        {
            // Throws rather than returning false when a link is missing. ExpanderOwner and its
            // footer presenter must therefore be set before DataGridOwner is assigned.
            if (this.DataGridOwner == null)
            {
                throw new InvalidOperationException("this.DataGridOwner = null");
            }
            if (this.ExpanderOwner == null)
            {
                throw new InvalidOperationException("this.ExpanderOwner = null");
            }
            if (this.ExpanderOwner.FooterContentPresenter == null)
            {
                throw new InvalidOperationException("this.DataGridOwner.InternalFooterContentPresenter = null");
            }

            if (!base.ReinitializeSection())
            {
                return false;
            }

            // Created once and cleared on later rebuilds, so controls from an earlier pass are
            // dropped.
            if (this._internalStackPanel == null)
            {
                this._internalStackPanel = new StackPanel();
                this._internalStackPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
            }
            else
            {
                this._internalStackPanel.Children.Clear();
            }

            foreach (ExtendedDataGridInformationRow line in this.VisualSummaryLines)
            {
                // A fresh control is built for each copied row on each rebuild; the cast throws if
                // the created control is not an ExtendedDataGrid.
                var lineControl = (ExtendedDataGrid)line.CreateSummaryLineControl(false);
                this._internalStackPanel.Children.Add(lineControl);
            }

            this.ExpanderOwner.FooterContentPresenter.Content = this._internalStackPanel;

            SetVisibility(this.Visibility);
            // Unsubscribes from grid events; only resetting IsInitialized to false, as Detach
            // does, re-enables rebuilds.
            this.IsInitialized = true;
            return true;
        }
        protected override void SetVisibility(System.Windows.Visibility visibility)
        {
            // Checks the description's rows; an empty description leaves the footer presenter's
            // visibility as it was.
            if (this.SummaryLines.Count > 0)
            {
                this.ExpanderOwner.FooterContentPresenter.Visibility = visibility;
            }
        }

        /// <summary>
        /// Both notifications are empty here. Added copies keep the data context given to their
        /// constructor instead of receiving this section's DataContext, and removals report
        /// nothing.
        /// </summary>
        protected internal override void NotifySummaryLineRemoving(ExtendedDataGridInformationRow summaryLine)
        {
        }
        protected internal override void NotifySummaryLineAdded(int index, ExtendedDataGridInformationRow summaryLine)
        {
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
