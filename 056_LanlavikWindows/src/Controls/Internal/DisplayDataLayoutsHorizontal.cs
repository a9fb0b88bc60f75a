/*
 * Handles the side-by-side layout, where filter and slave sit in ExtendedExpander containers
 * beside the master; the centered variant reuses all of it and only selects a different template
 * key. After the template loads, the filter, master, slave and splitter columns are looked up and
 * kept, and InitVisual hooks the expander events. Each expand or collapse then marks its column
 * and is reported through the DisplayDataControl. Splitter drags and expander state are tied
 * together through MinHeaderSize, because a column dragged to exactly that width counts as
 * collapsed. Visibility changes toggle column Visible flags and move star sizing to whichever
 * section remains.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls.Internal
{
    #region DisplayDataLayoutCenteredHorizontal

    /// <summary>
    /// Classe pour la disposition de contrôle graphique d'affichage de données avancé en Horizontal
    /// </summary>
    internal class DisplayDataLayoutCenteredHorizontal : DisplayDataLayoutHorizontal
    {
        #region Construteur

        /// <summary>
        /// Initialise une nouvelle instance de la classe DisplayDataLayoutCenteredHorizontal
        /// </summary>
        public DisplayDataLayoutCenteredHorizontal()
        {
            // Only the template key differs; column handling, expander events and sizing all come
            // from DisplayDataLayoutHorizontal.
            this.XamlTemplate = "HorizontalCenteredTemplate";

        }

        #endregion
    }
    #endregion

    #region DisplayDataLayoutHorizontal

    /// <summary>
    /// Classe pour la disposition de contrôle graphique d'affichage de données avancé en Horizontal
    /// </summary>
    public class DisplayDataLayoutHorizontal : DisplayDataLayoutBase
    {
        #region Construteur

        /// <summary>
        /// Initialise une nouvelle instance de la classe DisplayDataLayoutHorizontal
        /// </summary>
        public DisplayDataLayoutHorizontal()
        {
            // MinHeaderSize keeps the base default of 22, which FilterResized and SlaveResized
            // compare column widths against.
            this.XamlTemplate = "HorizontalTemplate";
        }

        #endregion

        #region Methodes
        protected override void BeforeUnloadTemplate()
        {
            // Expander handlers are detached before the base class detaches the splitter handlers,
            // using the containers still stored from the last load.
            this.RemoveFilterAndSlaveEvents();
        }

        protected override void AfterUnloadTemplate()
        {
        }

        protected override void BeforeLoadTemplate(DisplayDataControl displayControl)
        {

        }

        /// <summary>
        /// The column lookups work because LoadTemplate has already called ApplyTemplate.
        /// </summary>
        protected override void AfterLoadTemplate(DisplayDataControl displayControl)
        {
            this.FilterColumn = DisplayDataControlUtils.FindFilterColumn(displayControl);
            this.SlaveColumn = DisplayDataControlUtils.FindSlaveColumn(displayControl);
            this.MasterColumn = DisplayDataControlUtils.FindMasterColumn(displayControl);
            this.FilterGridSplitterColumn = DisplayDataControlUtils.FindFilterSplitterColumn(displayControl);
            this.SlaveGridSplitterColumn = DisplayDataControlUtils.FindSlaveSplitterColumn(displayControl);
        }

        /// <summary>
        /// Runs once the control is loaded. FilterExpander and SlaveExpander cast the stored
        /// containers, so the template must provide ExtendedExpander parts for both, or the casts
        /// and the event hookups fail.
        /// </summary>
        protected override void InitVisual(DisplayDataControl displayControl)
        {
            if (displayControl == null)
            {
                throw new ArgumentNullException("displayControl");
            }

            this.AddFilterAndSlaveEvents();

            // An expander that starts closed has not gone through the Collapsed handler. Its
            // column state and the control's collapsed notification are therefore applied here,
            // but only for a visible section.
            if (!this.SlaveExpander.IsExpanded && displayControl.SlaveVisibility == Visibility.Visible)
            {
                this.SlaveCollapsed();
            }

            if (!this.FilterExpander.IsExpanded && displayControl.FilterVisibility == Visibility.Visible)
            {
                this.FilterCollapsed();
            }
        }

        /// <summary>
        /// Hiding the slave hides its column and splitter column, and turns a fixed or Auto master
        /// column into 1* so the master fills the width. Showing it restores both columns without
        /// touching the master width.
        /// </summary>
        public override void OnSlaveVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                this.SlaveColumn.Visible = false;
                this.SlaveGridSplitterColumn.Visible = false;
                if (!MasterColumn.Width.IsStar)
                {
                    this.MasterColumn.Width = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                this.SlaveColumn.Visible = true;
                this.SlaveGridSplitterColumn.Visible = true;
            }
        }

        /// <summary>
        /// Toggles only the filter column and its splitter column; no other width changes.
        /// </summary>
        public override void OnFilterVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                this.FilterColumn.Visible = false;
                this.FilterGridSplitterColumn.Visible = false;
            }
            else
            {
                this.FilterColumn.Visible = true;
                this.FilterGridSplitterColumn.Visible = true;
            }
        }

        /// <summary>
        /// Hiding the master makes the slave column 1* so it takes the freed width, and hides the
        /// slave splitter when the slave is shown. Showing the master restores the splitter and
        /// returns a star slave column to Auto.
        /// </summary>
        public override void OnMasterVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                MasterColumn.Visible = false;
                if (this.SlaveContainer.Visibility == Visibility.Visible)
                {
                    this.SlaveGridSplitterColumn.Visible = false;
                }
                if (!this.SlaveColumn.Width.IsStar)
                {
                    this.SlaveColumn.Width = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                MasterColumn.Visible = true;
                if (this.SlaveContainer.Visibility == Visibility.Visible)
                {
                    this.SlaveGridSplitterColumn.Visible = true;
                }

                if (this.SlaveColumn.Width.IsStar)
                {
                    this.SlaveColumn.Width = GridLength.Auto;
                }
            }
        }

        /// <summary>
        /// Filter and slave go through the expander variant and the master through the container
        /// variant, each with MinHeaderSize as the minimum. The visibilities come from the control
        /// stored by LoadTemplate.
        /// </summary>
        public override void InitFromContent()
        {
            DisplayDataControlUtils.ConfigureMinWidthForExpander(this.FilterContainer, this.CurrentDisplayDataControl.FilterVisibility, this.FilterColumn, this.MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinWidthForContainer(this.MasterContainer, this.CurrentDisplayDataControl.MasterVisibility, this.MasterColumn, this.MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinWidthForExpander(this.SlaveContainer, this.CurrentDisplayDataControl.SlaveVisibility, this.SlaveColumn, this.MinHeaderSize);
        }
        #endregion

        #region Events

        /// <summary>
        /// Each handler is added once per InitVisual call. RemoveFilterAndSlaveEvents has to mirror
        /// this list so that a reload does not leave handlers on old expanders.
        /// </summary>
        private void AddFilterAndSlaveEvents()
        {
            this.SlaveExpander.PreviewCollapse += new RoutedEventHandler(SlaveExpander_PreviewCollapse);
            FilterExpander.PreviewCollapse += new RoutedEventHandler(FilterExpander_PreviewCollapse);

            this.FilterExpander.Collapsed += new RoutedEventHandler(this.OnFilterExpanderCollapsed);
            this.SlaveExpander.Collapsed += new RoutedEventHandler(this.OnSlaveExpanderCollapsed);

            this.SlaveExpander.PreviewExpand += new RoutedEventHandler(SlaveExpander_PreviewExpand);
            FilterExpander.PreviewExpand += new RoutedEventHandler(FilterExpander_PreviewExpand);

            SlaveExpander.Expanded += new RoutedEventHandler(SlaveExpander_Expanded);
            FilterExpander.Expanded += new RoutedEventHandler(FilterExpander_Expanded);
        }

        private void RemoveFilterAndSlaveEvents()
        {
            SlaveExpander.PreviewCollapse -= new RoutedEventHandler(SlaveExpander_PreviewCollapse);
            FilterExpander.PreviewCollapse -= new RoutedEventHandler(FilterExpander_PreviewCollapse);

            FilterExpander.Collapsed -= new RoutedEventHandler(this.OnFilterExpanderCollapsed);
            SlaveExpander.Collapsed -= new RoutedEventHandler(this.OnSlaveExpanderCollapsed);

            SlaveExpander.PreviewExpand -= new RoutedEventHandler(SlaveExpander_PreviewExpand);
            FilterExpander.PreviewExpand -= new RoutedEventHandler(FilterExpander_PreviewExpand);

            SlaveExpander.Expanded -= new RoutedEventHandler(SlaveExpander_Expanded);
            FilterExpander.Expanded -= new RoutedEventHandler(FilterExpander_Expanded);
        }

        /// <summary>
        /// The boolean returned by the control's preview raise is written to e.Handled; all four
        /// preview handlers follow this pattern.
        /// </summary>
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

        /// <summary>
        /// Marks the column as expanded before the control announces it, so listeners already see
        /// the updated column state.
        /// </summary>
        private void FilterExpander_Expanded(object sender, RoutedEventArgs e)
        {
            this.FilterColumn.Expanded = true;
            CurrentDisplayDataControl.RaiseFilterExpandedEvent();
        }

        private void SlaveExpander_Expanded(object sender, RoutedEventArgs e)
        {
            this.SlaveColumn.Expanded = true;
            CurrentDisplayDataControl.RaiseSlaveExpandedEvent();

        }

        /// <summary>
        /// Shared by InitVisual and the Collapsed handler. The column flag is cleared first, then
        /// the control raises its collapsed event.
        /// </summary>
        public void FilterCollapsed()
        {
            this.FilterColumn.Expanded = false;
            CurrentDisplayDataControl.RaiseFilterCollapsedEvent();
        }

        public void SlaveCollapsed()
        {
            this.SlaveColumn.Expanded = false;
            CurrentDisplayDataControl.RaiseSlaveCollapsedEvent();
        }

        /// <summary>
        /// Called after a splitter drag. With MinHeaderSize 22, a filter column left at exactly 22
        /// pixels closes the expander, and any other width, say 150, opens it.
        /// </summary>
        public override void FilterResized()
        {
            FilterExpander.IsExpanded = FilterColumn.Width.Value != MinHeaderSize;
        }

        /// <summary>
        /// Same rule as FilterResized, applied to the slave column and slave expander.
        /// </summary>
        public override void SlaveResized()
        {
            SlaveExpander.IsExpanded = SlaveColumn.Width.Value != MinHeaderSize;
        }


        /// <summary>
        /// Forwards the expander's Collapsed event to SlaveCollapsed; the filter handler below does
        /// the same for the filter.
        /// </summary>
        protected void OnSlaveExpanderCollapsed(object sender, RoutedEventArgs e)
        {
            this.SlaveCollapsed();
        }


        protected void OnFilterExpanderCollapsed(object sender, RoutedEventArgs e)
        {
            this.FilterCollapsed();
        }
        #endregion

        #region Proprietes

        /// <summary>
        /// Column correspondant à l'expander du filtre
        /// </summary>
        private ExtendedColumnDefinition FilterColumn
        {
            get { return _filterColumn; }
            set { _filterColumn = value; }
        }

        /// <summary>
        /// Column correspondant à l'expander en Slave
        /// </summary>
        private ExtendedColumnDefinition SlaveColumn
        {
            get { return _slaveColumn; }
            set { _slaveColumn = value; }
        }

        /// <summary>
        /// Column correspondant au Corps du Master
        /// </summary>
        private ExtendedColumnDefinition MasterColumn
        {
            get { return _masterColumn; }
            set { _masterColumn = value; }
        }

        /// <summary>
        /// Column correspondant au grid splitter du filtre
        /// </summary>
        private ExtendedColumnDefinition FilterGridSplitterColumn
        {
            get { return _filterGridSplitterColumn; }
            set { _filterGridSplitterColumn = value; }
        }

        /// <summary>
        /// Column correspondant au grid splitter du slave
        /// </summary>
        private ExtendedColumnDefinition SlaveGridSplitterColumn
        {
            get { return _slaveGridSplitterColumn; }
            set { _slaveGridSplitterColumn = value; }
        }

        /// <summary>
        /// Contrôle représentant l'expander du filtre
        /// </summary>
        private ExtendedExpander FilterExpander
        {
            // Hard cast of the base container: a FilterContainer that is not an ExtendedExpander
            // throws InvalidCastException here, while a null container yields null.
            get { return (ExtendedExpander)this.FilterContainer; }
            set { this.FilterContainer = value; }
        }

        /// <summary>
        /// Contrôle représentant l'expander du Slave
        /// </summary>
        private ExtendedExpander SlaveExpander
        {
            get { return (ExtendedExpander)this.SlaveContainer; }
            set { this.SlaveContainer = value; }
        }


        /// <summary>
        /// Column references found in the applied template; they stay null until AfterLoadTemplate,
        /// so every column-based member requires a loaded template.
        /// </summary>
        private ExtendedColumnDefinition _filterColumn = null;
        private ExtendedColumnDefinition _slaveColumn = null;
        private ExtendedColumnDefinition _masterColumn = null;
        private ExtendedColumnDefinition _filterGridSplitterColumn = null;
        private ExtendedColumnDefinition _slaveGridSplitterColumn = null;

        #endregion
        
        #region IHorizontalLayout Membres
        /// <summary>
        /// Fiexe ou obtient la taille de la partie filtre du contrôle graphique d'affichage de données avancé
        /// </summary>
        public override double FilterSize
        {
            // Auto and star widths read as 0; a 240-pixel filter column reads as 240.
            get
            {
                if ((FilterColumn.Width.IsAuto) || (FilterColumn.Width.IsStar))
                {
                    return 0;
                }
                else
                {
                    return FilterColumn.Width.Value;
                }

            }
            // Ignored while the filter is collapsed. NaN or 0 sets a 1-pixel column rather than
            // Auto, and other values set a pixel width, so setting 240 and reading it back returns
            // 240.
            set
            {
                if (this.FilterContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        FilterColumn.Width = new GridLength(1, GridUnitType.Pixel);
                    }
                    else
                    {
                        FilterColumn.Width = new GridLength(value, GridUnitType.Pixel);
                    }
                }
            }
        }

        /// <summary>
        /// Fixe ou obtient la taille de la partie en Master du contrôle graphique d'affichage de données avancé
        /// </summary>
        public override double MasterSize
        {
            get
            {
                if ((MasterColumn.Width.IsAuto) || (MasterColumn.Width.IsStar))
                {
                    return 0;
                }
                else
                {
                    return MasterColumn.Width.Value;
                }

            }
            // The master width is a star weight, not pixels: 300 becomes 300*, which the getter
            // reports as 0, and NaN or 0 gives 1*.
            set
            {
                if (this.MasterContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        MasterColumn.Width = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        MasterColumn.Width = new GridLength(value, GridUnitType.Star);
                    }
                }
            }
        }

        /// <summary>
        /// Fixe ou obtient la taille de la partie en Slave du contrôle graphique d'affichage de données avancé
        /// </summary>
        public override double SlaveSize
        {
            get
            {
                if ((SlaveColumn.Width.IsAuto) || (SlaveColumn.Width.IsStar))
                {
                    return 0;
                }
                else
                {
                    return SlaveColumn.Width.Value;
                }
            }
            // Same rule as FilterSize, applied to the slave column: NaN or 0 gives 1 pixel, any
            // other value a pixel width, and nothing changes while the slave is collapsed.
            set
            {
                if (this.SlaveContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        SlaveColumn.Width = new GridLength(1, GridUnitType.Pixel);
                    }
                    else
                    {
                        SlaveColumn.Width = new GridLength(value, GridUnitType.Pixel);
                    }
                }
            }
        }
        #endregion
    }

    #endregion
}
