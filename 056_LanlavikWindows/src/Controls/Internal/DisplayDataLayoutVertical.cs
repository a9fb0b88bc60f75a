using System.Windows;
using Lanlavik.Windows.Controls.Internal;
#if SILVERLIGHT
using Microsoft.Windows.Controls;
#else
using System.Windows.Controls;
#endif

namespace Lanlavik.Windows.Controls.Internal
{
    public class DisplayDataLayoutVertical : DisplayDataLayoutBase
    {
        ExtendedRowDefinition _FilterRow = null;
        ExtendedRowDefinition FilterRow
        {
            get { return _FilterRow; }
            set { _FilterRow = value; }
        }

        ExtendedRowDefinition _SlaveRow = null;
        ExtendedRowDefinition SlaveRow
        {
            get { return _SlaveRow; }
            set { _SlaveRow = value; }
        }

        ExtendedRowDefinition _masterRow = null;
        ExtendedRowDefinition MasterRow
        {
            get { return _masterRow; }
            set { _masterRow = value; }
        }

        ExtendedRowDefinition _filterGridSplitterRow = null;
        ExtendedRowDefinition FilterGridSplitterRow
        {
            get { return _filterGridSplitterRow; }
            set { _filterGridSplitterRow = value; }
        }

        ExtendedRowDefinition _slaveGridSplitterRow = null;
        ExtendedRowDefinition SlaveGridSplitterRow
        {
            get { return _slaveGridSplitterRow; }
            set { _slaveGridSplitterRow = value; }
        }

        ExtendedExpander FilterExpander
        {
            get { return (ExtendedExpander)FilterContainer; }
        }

        ExtendedExpander SlaveExpander
        {
            get { return (ExtendedExpander)SlaveContainer; }
            set { SlaveContainer = value; }
        }

        public DisplayDataLayoutVertical()
        {
            XamlTemplate = @"VerticalTemplate";
        }

        #region Templates

        protected override void BeforeUnloadTemplate()
        {
            RemoveFilterAndSlaveEvents();
        }

        protected override void AfterUnloadTemplate()
        {
        }

        protected override void BeforeLoadTemplate(DisplayDataControl displayControl)
        {
        }

        protected override void AfterLoadTemplate(DisplayDataControl displayControl)
        {
            FilterRow = DisplayDataControlUtils.FindFilterRow(displayControl);
            SlaveRow = DisplayDataControlUtils.FindSlaveRow(displayControl);
            MasterRow = DisplayDataControlUtils.FindMasterRow(displayControl);
            FilterGridSplitterRow = DisplayDataControlUtils.FindFilterSplitterRow(displayControl);
            SlaveGridSplitterRow = DisplayDataControlUtils.FindSlaveSplitterRow(displayControl);
        }
        #endregion Templates

        protected override void InitVisual(DisplayDataControl displayControl)
        {
            if (displayControl == null) throw new System.ArgumentNullException("displayControl");

            AddFilterAndSlaveEvents();
            if (!SlaveExpander.IsExpanded && displayControl.SlaveVisibility == Visibility.Visible)
            {
                SlaveCollapsed();
            }
            if (!FilterExpander.IsExpanded && displayControl.FilterVisibility == Visibility.Visible)
            {
                FilterCollapsed();
            }
        }

        #region FILTER AND SLAVE
        private void AddFilterAndSlaveEvents()
        {
            SlaveExpander.PreviewCollapse += new RoutedEventHandler(SlaveExpander_PreviewCollapse);
            FilterExpander.PreviewCollapse += new RoutedEventHandler(FilterExpander_PreviewCollapse);
            FilterExpander.Collapsed += new RoutedEventHandler(FilterExpander_Collapsed);
            SlaveExpander.Collapsed += new RoutedEventHandler(SlaveExpander_Collapsed);

            SlaveExpander.PreviewExpand += new RoutedEventHandler(SlaveExpander_PreviewExpand);
            FilterExpander.PreviewExpand += new RoutedEventHandler(FilterExpander_PreviewExpand);
            SlaveExpander.Expanded += new RoutedEventHandler(SlaveExpander_Expanded);
            FilterExpander.Expanded += new RoutedEventHandler(FilterExpander_Expanded);
        }

        private void RemoveFilterAndSlaveEvents()
        {
            SlaveExpander.PreviewCollapse -= new RoutedEventHandler(SlaveExpander_PreviewCollapse);
            FilterExpander.PreviewCollapse -= new RoutedEventHandler(FilterExpander_PreviewCollapse);
            FilterExpander.Collapsed -= new RoutedEventHandler(FilterExpander_Collapsed);
            SlaveExpander.Collapsed -= new RoutedEventHandler(SlaveExpander_Collapsed);

            SlaveExpander.PreviewExpand -= new RoutedEventHandler(SlaveExpander_PreviewExpand);
            FilterExpander.PreviewExpand -= new RoutedEventHandler(FilterExpander_PreviewExpand);
            SlaveExpander.Expanded -= new RoutedEventHandler(SlaveExpander_Expanded);
            FilterExpander.Expanded -= new RoutedEventHandler(FilterExpander_Expanded);
        }

        private void FilterExpander_PreviewExpand(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewFilterExpandEvent();
        }
        private void SlaveExpander_PreviewExpand(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewSlaveExpandEvent();
        }

        private void FilterExpander_PreviewCollapse(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewFilterCollapseEvent();
        }

        private void SlaveExpander_PreviewCollapse(object sender, RoutedEventArgs e)
        {
            e.Handled = CurrentDisplayDataControl.RaisePreviewSlaveCollapseEvent();
        }

        private void FilterExpander_Expanded(object sender, RoutedEventArgs e)
        {
            FilterRow.Expanded = true;
            CurrentDisplayDataControl.RaiseFilterExpandedEvent();
        }

        private void SlaveExpander_Expanded(object sender, RoutedEventArgs e)
        {
            SlaveRow.Expanded = true;
            CurrentDisplayDataControl.RaiseSlaveExpandedEvent();
        }

        protected void SlaveExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            SlaveCollapsed();
        }

        protected void FilterExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            FilterCollapsed();
        }

        public void FilterCollapsed()
        {
            FilterRow.Expanded = false;
            CurrentDisplayDataControl.RaiseFilterCollapsedEvent();
        }

        public void SlaveCollapsed()
        {
            SlaveRow.Expanded = false;
            CurrentDisplayDataControl.RaiseSlaveCollapsedEvent();
        }
        #endregion FILTER AND SLAVE

        #region IDisplayDataLayout Members

        public override void FilterResized()
        {
            FilterExpander.IsExpanded = FilterRow.Height.Value != MinHeaderSize;
        }

        public override void SlaveResized()
        {
            SlaveExpander.IsExpanded = SlaveRow.Height.Value != MinHeaderSize;
        }

        public override void OnSlaveVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                SlaveRow.Visible = false;
                SlaveGridSplitterRow.Visible = false;
                // Check if the row is minimized
                if (!MasterRow.Height.IsStar)
                    MasterRow.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                SlaveRow.Visible = true;
                SlaveGridSplitterRow.Visible = true;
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
                MasterRow.Visible = false;
                if (SlaveContainer.Visibility == Visibility.Visible)
                    SlaveGridSplitterRow.Visible = false;
                //Check if the row is minimized
                if (!SlaveRow.Height.IsStar)
                    SlaveRow.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                MasterRow.Visible = true;
                if (SlaveContainer.Visibility == Visibility.Visible)
                    SlaveGridSplitterRow.Visible = true;
                //Check if the row is minimized
                if (SlaveRow.Height.IsStar)
                    SlaveRow.Height = GridLength.Auto;
            }
        }

        public override void InitFromContent()
        {
            DisplayDataControlUtils.ConfigureMinHeightForExpander(FilterContainer, CurrentDisplayDataControl.FilterVisibility, FilterRow, MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinHeightForContainer(MasterContainer, CurrentDisplayDataControl.MasterVisibility, MasterRow, MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinHeightForExpander(SlaveContainer, CurrentDisplayDataControl.SlaveVisibility, SlaveRow, MinHeaderSize);
        }

        public override double FilterSize
        {
            get
            {
                if (FilterRow.Height.IsAuto || FilterRow.Height.IsStar)
                    return 0;
                return FilterRow.Height.Value;
            }
            set
            {
                if (FilterContainer.Visibility == Visibility.Collapsed)
                    return;

                if (double.IsNaN(value) || value == 0)
                    FilterRow.Height = new GridLength(1, GridUnitType.Auto);
                else
                    FilterRow.Height = new GridLength(value, GridUnitType.Pixel);
            }
        }

        public override double MasterSize
        {
            get
            {
                if (MasterRow.Height.IsAuto || MasterRow.Height.IsStar)
                    return 0;
                return MasterRow.Height.Value;
            }
            set
            {
                if (MasterContainer.Visibility == Visibility.Collapsed)
                    return;

                if (double.IsNaN(value) || value == 0)
                    MasterRow.Height = new GridLength(1, GridUnitType.Star);
                else
                    MasterRow.Height = new GridLength(value, GridUnitType.Star);
            }
        }

        public override double SlaveSize
        {
            get
            {
                if (SlaveRow.Height.IsAuto || SlaveRow.Height.IsStar)
                    return 0;
                return SlaveRow.Height.Value;
            }
            set
            {
                if (SlaveContainer.Visibility == Visibility.Collapsed)
                    return;

                if (double.IsNaN(value) || value == 0)
                    SlaveRow.Height = new GridLength(1, GridUnitType.Auto);
                else
                    SlaveRow.Height = new GridLength(value, GridUnitType.Pixel);
            }
        }

        #endregion
    }
}
