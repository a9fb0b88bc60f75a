/*
 * Lays out a display control's filter, master and slave regions on grid rows and columns, and ties
 * the filter and master expanders to them. AfterLoadTemplate caches the rows, columns and
 * splitters and looks up the master expander by part name, while the filter expander is its
 * container cast. InitVisual then subscribes to the expander events and syncs the initial
 * collapsed state. Expander events set the Expanded flag of the matching row or column and are
 * passed on as the control's own events. Visibility changes toggle rows, columns and splitters,
 * and here hiding the master gives its height to the filter row. BeforeUnloadTemplate detaches the
 * handlers before the template is replaced.
 */
using System;

using System.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Controls.Internal
{
    public class DisplayDataLayoutSlaveToRight : DisplayDataLayoutBase
    {
        public DisplayDataLayoutSlaveToRight() : base()
        {
            // Names the template this layout uses; every part lookup in AfterLoadTemplate runs
            // against its contents.
            this.XamlTemplate = "SlaveToRightTemplate";
        }

        protected override void BeforeLoadTemplate(DisplayDataControl displayControl)
        {
        }

        protected override void BeforeUnloadTemplate()
        {
            // Detaches the handlers while the current template's expanders are still reachable, so
            // the old expanders stop calling into this layout.
            RemoveFilterAndSlaveEvents();
        }

        protected override void AfterUnloadTemplate()
        {
        }

        protected override void AfterLoadTemplate(DisplayDataControl displayControl)
        {
            // Caches the template's grid definitions. The handlers, resize methods and size
            // properties all read them, so they must be set before InitVisual runs.
            this.FilterRow = DisplayDataControlUtils.FindFilterRow(displayControl);
            this.SlaveColumn = DisplayDataControlUtils.FindSlaveColumn(displayControl);
            this.MasterRow = DisplayDataControlUtils.FindMasterRow(displayControl);
            this.MasterColumn = DisplayDataControlUtils.FindMasterColumn(displayControl);
            this.FilterGridSplitterRow = DisplayDataControlUtils.FindFilterSplitterRow(displayControl);
            this.SlaveGridSplitterColumn = DisplayDataControlUtils.FindSlaveSplitterColumn(displayControl);
            // Here the master expander is found by part name instead of being cast from
            // MasterContainer. The as cast leaves null when no part by that name is an
            // ExtendedExpander, a case IsMasterExpandable reports.
            this.MasterExpander = displayControl.Template.FindName("PART_Master_Expander", displayControl) as ExtendedExpander;
        }

        protected override void InitVisual(DisplayDataControl displayControl)
        {
            if (displayControl == null)
            {
                throw new ArgumentNullException("displayControl");
            }

            // Handlers are attached first so later toggles are tracked. The checks below handle
            // expanders that already start collapsed, because no Collapsed event arrives for that
            // initial state.
            AddFilterAndSlaveEvents();

            // Only regions the control shows are synced. MasterCollapsed clears the master
            // column's Expanded flag and raises the control's collapsed event.
            if (!MasterExpander.IsExpanded && displayControl.MasterVisibility == Visibility.Visible)
            {
                MasterCollapsed();
            }
            if (!FilterExpander.IsExpanded && displayControl.FilterVisibility == Visibility.Visible)
            {
                FilterCollapsed();
            }
        }


        /// <summary>
        /// Subscribes four events on each expander, and RemoveFilterAndSlaveEvents removes each
        /// one, so any change here has to be made in both methods.
        /// </summary>
        private void AddFilterAndSlaveEvents()
        {
            this.MasterExpander.Collapsed += MasterExpander_Collapsed;
            this.FilterExpander.Collapsed += FilterExpander_Collapsed;

            this.MasterExpander.Expanded += MasterExpander_Expanded;
            this.FilterExpander.Expanded += FilterExpander_Expanded;

            this.MasterExpander.PreviewCollapse += MasterExpander_PreviewCollapse;
            this.FilterExpander.PreviewCollapse += FilterExpander_PreviewCollapse;

            this.MasterExpander.PreviewExpand += MasterExpander_PreviewExpand;
            this.FilterExpander.PreviewExpand += FilterExpander_PreviewExpand;
        }

        private void RemoveFilterAndSlaveEvents()
        {
            this.MasterExpander.PreviewCollapse -= MasterExpander_PreviewCollapse;
            this.FilterExpander.PreviewCollapse -= FilterExpander_PreviewCollapse;

            this.FilterExpander.Collapsed -= FilterExpander_Collapsed;
            this.MasterExpander.Collapsed -= MasterExpander_Collapsed;

            this.MasterExpander.PreviewExpand -= MasterExpander_PreviewExpand;
            this.FilterExpander.PreviewExpand -= FilterExpander_PreviewExpand;

            this.MasterExpander.Expanded -= MasterExpander_Expanded;
            this.FilterExpander.Expanded -= FilterExpander_Expanded;
        }

        private void FilterExpander_PreviewExpand(object sender, RoutedEventArgs e)
        {
            // Passes the control's boolean result back as Handled on the expander's routed preview
            // event.
            e.Handled = CurrentDisplayDataControl.RaisePreviewFilterExpandEvent();
        }

        private void MasterExpander_PreviewExpand(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewMasterExpandEvent();
        }

        private void FilterExpander_PreviewCollapse(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewFilterCollapseEvent();
        }

        private void MasterExpander_PreviewCollapse(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewMasterCollapseEvent();
        }

        private void FilterExpander_Expanded(object sender, RoutedEventArgs e)
        {
            // The row is marked expanded before the control's event is raised, so listeners see
            // the updated state.
            FilterRow.Expanded = true;
            CurrentDisplayDataControl.RaiseFilterExpandedEvent();
        }

        private void MasterExpander_Expanded(object sender, RoutedEventArgs e)
        {
            MasterColumn.Expanded = true;
            CurrentDisplayDataControl.RaiseMasterExpandedEvent();
        }

        public void FilterCollapsed()
        {
            // Shared by InitVisual and the Collapsed handler. It clears the row flag first and
            // then raises the control's collapsed event.
            FilterRow.Expanded = false;
            CurrentDisplayDataControl.RaiseFilterCollapsedEvent();
        }

        public void MasterCollapsed()
        {
            MasterColumn.Expanded = false;
            CurrentDisplayDataControl.RaiseMasterCollapsedEvent();
        }

        public override void FilterResized()
        {
            // Exact comparison: with a MinHeaderSize of 24, a row height of 24 marks the filter
            // expander collapsed, and 24.5 marks it expanded.
            FilterExpander.IsExpanded = FilterRow.Height.Value != MinHeaderSize;
        }

        public override void SlaveResized()
        {
            // The master expander's state is derived from the master column's width, with the same
            // equality test against MinHeaderSize.
            MasterExpander.IsExpanded = MasterColumn.Width.Value != MinHeaderSize;
        }

        private void FilterExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            FilterCollapsed();
        }

        private void MasterExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            MasterCollapsed();
        }

        public override void OnSlaveVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                // Hiding the slave hides its splitter too and makes the master column star so it
                // takes the freed width. Showing the slave again does not restore the master's
                // earlier width.
                SlaveColumn.Visible = false;
                SlaveGridSplitterColumn.Visible = false;
                if (!MasterColumn.Width.IsStar)
                {
                    MasterColumn.Width = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                SlaveColumn.Visible = true;
                SlaveGridSplitterColumn.Visible = true;
            }
        }

        public override void OnFilterVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                // The filter row and its splitter row are shown or hidden together; no sizes
                // change.
                FilterRow.Visible = false;
                FilterGridSplitterRow.Visible = false;
            }
            else
            {
                FilterRow.Visible = true;
                FilterGridSplitterRow.Visible = true;
            }
        }

        public override void OnMasterVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                // Here the master's row, not its column, is hidden. The filter splitter row is
                // hidden only while the filter container is visible, and the filter row becomes
                // star to take the freed height.
                MasterRow.Visible = false;
                if (FilterContainer.Visibility == Visibility.Visible)
                {
                    FilterGridSplitterRow.Visible = false;
                }
                if (!FilterRow.Height.IsStar)
                {
                    FilterRow.Height = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                MasterRow.Visible = true;
                if (FilterContainer.Visibility == Visibility.Visible)
                {
                    FilterGridSplitterRow.Visible = true;
                }
                // Showing the master again turns a star filter row back to Auto, undoing the star
                // set when the master was hidden. A pixel height set through FilterSize is left
                // unchanged.
                if (FilterRow.Height.IsStar)
                {
                    FilterRow.Height = GridLength.Auto;
                }
            }
        }

        public override void InitFromContent()
        {
            // Sets minimum sizes from MinHeaderSize. The master row and the master column both
            // take theirs from MasterContainer, each gated by MasterVisibility.
            DisplayDataControlUtils.ConfigureMinHeightForExpander(FilterContainer, CurrentDisplayDataControl.FilterVisibility, FilterRow, MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinHeightForContainer(MasterContainer, CurrentDisplayDataControl.MasterVisibility, MasterRow, MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinWidthForExpander(MasterContainer, CurrentDisplayDataControl.MasterVisibility, MasterColumn, MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinWidthForContainer(SlaveContainer, CurrentDisplayDataControl.SlaveVisibility, SlaveColumn, MinHeaderSize);
        }

        public override double FilterSize
        {
            get
            {
                // Auto and star heights report 0. Since setting 0 or NaN writes Auto, 0
                // round-trips as "no stored size", while 150 is stored and read back as 150
                // pixels.
                if (FilterRow.Height.IsAuto || FilterRow.Height.IsStar)
                {
                    return 0;
                }
                return FilterRow.Height.Value;
            }
            set
            {
                // Ignored while the filter container is collapsed, so a stored height is not
                // applied to a hidden filter.
                if (FilterContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        FilterRow.Height = new GridLength(1, GridUnitType.Auto);
                    }
                    else
                    {
                        FilterRow.Height = new GridLength(value, GridUnitType.Pixel);
                    }
                }
            }
        }

        public override double MasterSize
        {
            get
            {
                if (MasterColumn.Width.IsAuto || MasterColumn.Width.IsStar)
                {
                    return 0;
                }
                return MasterColumn.Width.Value;
            }
            set
            {
                // The master column is resized while either the filter container or the master
                // container is not collapsed, so a stored width still applies when only the filter
                // is showing.
                if (FilterContainer.Visibility != Visibility.Collapsed || MasterContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        MasterColumn.Width = new GridLength(1, GridUnitType.Auto);
                    }
                    else
                    {
                        MasterColumn.Width = new GridLength(value, GridUnitType.Pixel);
                    }
                }
            }
        }

        public override double SlaveSize
        {
            get
            {
                if (SlaveColumn.Width.IsAuto || SlaveColumn.Width.IsStar)
                {
                    return 0;
                }
                return SlaveColumn.Width.Value;
            }
            set
            {
                if (SlaveContainer.Visibility != Visibility.Collapsed)
                {
                    // The value is used as a star weight, not pixels: 0 or NaN gives weight 1, and
                    // 200 gives weight 200 against the other star columns. The getter reports 0
                    // for star widths, so a read after any set returns 0.
                    if (double.IsNaN(value) || value == 0)
                    {
                        SlaveColumn.Width = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        SlaveColumn.Width = new GridLength(value, GridUnitType.Star);
                    }
                }
            }
        }

        public override bool IsMasterExpandable()
        {
            // Exact type test: a null expander, or one whose runtime type derives from
            // ExtendedExpander, returns false.
            return MasterExpander != null && MasterExpander.GetType() == typeof(ExtendedExpander);
        }

        public ExtendedRowDefinition FilterRow { get; set; }

        public ExtendedColumnDefinition SlaveColumn { get; set; }

        public ExtendedColumnDefinition MasterColumn { get; set; }

        public ExtendedRowDefinition MasterRow { get; set; }


        private ExtendedRowDefinition FilterGridSplitterRow { get; set; }

        private ExtendedColumnDefinition SlaveGridSplitterColumn { get; set; }

        /// <summary>
        /// Treats FilterContainer as an ExtendedExpander. The cast throws for any other element
        /// type, and the setter replaces FilterContainer itself.
        /// </summary>
        private ExtendedExpander FilterExpander
        {
            get
            {
                return (ExtendedExpander)FilterContainer;
            }
            set
            {
                FilterContainer = value;
            }
        }

        /// <summary>
        /// Holds the part found in AfterLoadTemplate, or null when no matching part was found.
        /// </summary>
        private ExtendedExpander MasterExpander { get; set; }
    }
}
