/*
 * Lays out a display control's filter, master and slave regions on a grid, with the filter in its
 * own row and master and slave in their own columns, and ties the filter and master expanders to
 * those rows and columns. AfterLoadTemplate caches the row, column and splitter definitions, and
 * InitVisual then subscribes to the expander events and syncs the initial collapsed state.
 * Expander events set the Expanded flag of the matching row or column and are passed on as the
 * control's own events. Visibility changes toggle rows, columns and splitters, and the size
 * properties convert between stored numbers and GridLength values. BeforeUnloadTemplate detaches
 * the handlers before the template is replaced.
 */
using System;

using System.Windows;

namespace Lanlavik.Windows.Controls.Internal
{
    public class DisplayDataLayoutFilterOnTop : DisplayDataLayoutBase
    {
        public DisplayDataLayoutFilterOnTop()
        {
            // Names the template this layout uses; the row, column and splitter lookups in
            // AfterLoadTemplate run against its contents.
            this.XamlTemplate = "FilterOnTopTemplate";
        }

        protected override void BeforeLoadTemplate(DisplayDataControl displayControl)
        {
        }

        protected override void BeforeUnloadTemplate()
        {
            // Detaches the expander handlers while the current template's expanders can still be
            // reached, so they stop calling into this layout once the template is replaced.
            RemoveFilterAndSlaveEvents();
        }

        protected override void AfterUnloadTemplate()
        {
        }

        protected override void AfterLoadTemplate(DisplayDataControl displayControl)
        {
            // Caches the template's grid definitions. Every handler, resize method and size
            // property below reads them, so they must be set before InitVisual or any visibility
            // or resize call.
            this.FilterRow = DisplayDataControlUtils.FindFilterRow(displayControl);
            this.SlaveColumn = DisplayDataControlUtils.FindSlaveColumn(displayControl);
            this.MasterColumn = DisplayDataControlUtils.FindMasterColumn(displayControl);
            this.MasterRow = DisplayDataControlUtils.FindMasterRow(displayControl);
            this.FilterGridSplitterRow = DisplayDataControlUtils.FindFilterSplitterRow(displayControl);
            this.SlaveGridSplitterColumn = DisplayDataControlUtils.FindSlaveSplitterColumn(displayControl);
        }

        protected override void InitVisual(DisplayDataControl displayControl)
        {
            if (displayControl == null)
            {
                throw new ArgumentNullException("displayControl");
            }

            // Handlers are attached first so that later toggles are tracked. The checks below
            // cover expanders that already start collapsed, because no Collapsed event arrives for
            // that initial state.
            AddFilterAndSlaveEvents();

            // Only a visible master region is synced; a hidden one leaves its column flags alone.
            // MasterCollapsed clears the column's Expanded flag and raises the control's collapsed
            // event.
            if (!MasterExpander.IsExpanded && displayControl.MasterVisibility == System.Windows.Visibility.Visible)
            {
                MasterCollapsed();
            }
            if (!FilterExpander.IsExpanded && displayControl.FilterVisibility == System.Windows.Visibility.Visible)
            {
                FilterCollapsed();
            }
        }


        /// <summary>
        /// Subscribes four events on each of the two expanders, and RemoveFilterAndSlaveEvents
        /// removes each of them, so any change here has to be made in both methods.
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
            // Forwards the preview to the control and passes the control's boolean result back as
            // Handled on the expander's routed event.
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
			// Records the expanded state on the row before notifying, so listeners to the
			// control's event see the updated row.
			FilterRow.Expanded = true;
			CurrentDisplayDataControl.RaiseFilterExpandedEvent();
		}

		private void MasterExpander_Expanded(object sender, RoutedEventArgs e)
		{
			MasterColumn.Expanded = true;
			CurrentDisplayDataControl.RaiseMasterExpandedEvent();
		}

		private void FilterExpander_Collapsed(object sender, RoutedEventArgs e)
		{
			FilterCollapsed();
		}

		private void MasterExpander_Collapsed(object sender, RoutedEventArgs e)
		{
			MasterCollapsed();
		}

		public void FilterCollapsed()
		{
			// Shared by InitVisual and the Collapsed handler. It clears the row's Expanded flag
			// first and then raises the control's collapsed event.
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
			// A row dragged to exactly MinHeaderSize counts as collapsed. For example, with a
			// MinHeaderSize of 24, a height of 24 gives false and 25 gives true.
			FilterExpander.IsExpanded = FilterRow.Height.Value != MinHeaderSize;
		}

		public override void SlaveResized()
		{
			// The master expander follows the master column's width here, using the same
			// exact-equality test against MinHeaderSize.
			MasterExpander.IsExpanded = MasterColumn.Width.Value != MinHeaderSize;
		}

		public override void OnSlaveVisibilityChanged(bool isHidden)
		{
			if (isHidden)
			{
				// Hiding the slave also hides its splitter and turns the master column into a star
				// column so it takes the freed width. Showing the slave again leaves the master
				// width as it is.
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
                MasterColumn.Visible = false;
                // The slave splitter is hidden along with the master only while the slave
                // container is visible. The slave column then becomes star so it fills the freed
                // width.
                if (SlaveContainer.Visibility == Visibility.Visible)
                {
                    SlaveGridSplitterColumn.Visible = false;
                }
                if (!SlaveColumn.Width.IsStar)
                {
                    SlaveColumn.Width = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                MasterColumn.Visible = true;
                if (SlaveContainer.Visibility == Visibility.Visible)
                {
                    SlaveGridSplitterColumn.Visible = true;
                }
            }
		}

		public override void InitFromContent()
		{
			// Applies minimum sizes based on MinHeaderSize to the filter row and to the master and
			// slave rows and columns, each call gated by a visibility setting on the control.
			DisplayDataControlUtils.ConfigureMinHeightForExpander(FilterContainer, CurrentDisplayDataControl.FilterVisibility, FilterRow, MinHeaderSize);
			DisplayDataControlUtils.ConfigureMinHeightForContainer(MasterContainer, CurrentDisplayDataControl.MasterVisibility, MasterRow, MinHeaderSize);
			DisplayDataControlUtils.ConfigureMinWidthForExpander(FilterContainer, CurrentDisplayDataControl.MasterVisibility, MasterColumn, MinHeaderSize);
			DisplayDataControlUtils.ConfigureMinWidthForContainer(SlaveContainer, CurrentDisplayDataControl.SlaveVisibility, SlaveColumn, MinHeaderSize);
		}

		public override double FilterSize
		{
			get
			{
				// Auto and star heights carry no pixel size, so the getter reports 0 for them.
				// Because the setter turns 0 back into Auto, 0 round-trips as "no stored size":
				// setting 150 gives a 150-pixel row, and reading it back returns 150.
				if (FilterRow.Height.IsAuto || FilterRow.Height.IsStar)
				{
					return 0;
				}
				return FilterRow.Height.Value;
			}
			set
			{
				// Writes are ignored while the filter container is collapsed, so a stored size is
				// not applied to a hidden region.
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
				// Same rules as FilterSize, applied to the master column's width and gated on the
				// master container.
				if (MasterContainer.Visibility != Visibility.Collapsed)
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
                    // Here the value becomes a star weight rather than pixels: 0 or NaN gives
                    // weight 1, and 300 gives weight 300 relative to the other star columns.
                    // Because the getter reports 0 for star widths, reading the property after a
                    // set returns 0.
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

		public ExtendedRowDefinition FilterRow { get; set; }

        public ExtendedColumnDefinition SlaveColumn { get; set; }

        public ExtendedColumnDefinition MasterColumn { get; set; }

        public ExtendedRowDefinition MasterRow { get; set; }


        private ExtendedRowDefinition FilterGridSplitterRow { get; set; }

        private ExtendedColumnDefinition SlaveGridSplitterColumn { get; set; }

        /// <summary>
        /// Treats FilterContainer as an ExtendedExpander. The cast throws if the container is
        /// another element type, and the setter replaces FilterContainer itself.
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

        private ExtendedExpander MasterExpander
        {
            get
            {
                return (ExtendedExpander)MasterContainer;
            }
            set
            {
                MasterContainer = value;
            }
        }
    }
}
