/*
 * Lays the data control out as stacked rows. After the template is applied, the filter, master and
 * slave rows and the two splitter rows are looked up through DisplayDataControlUtils and kept for
 * later calls. A visibility change toggles the Visible flag on a section row and its splitter row,
 * and shifts star sizing so that the remaining section fills the space. Filter and slave sizes are
 * pixel heights that fall back to Auto, while the master size is a star weight. Every row-based
 * member assumes LoadTemplate has already run, because the row fields stay null until then.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows.Controls.Internal
{
    #region DisplayDataLayoutVerticalWithoutExpanders

    /// <summary>
    /// Classe pour la disposition de contrôle graphique d'affichage de données avancé en Vertical sans expanders
    /// </summary>
    internal class DisplayDataLayoutVerticalWithoutExpanders : DisplayDataLayoutBase
    {
        #region Construteur

        /// <summary>
        /// Initialise une nouvelle instance de la classe DisplayDataLayoutVerticalWithoutExpanders
        /// </summary>
        public DisplayDataLayoutVerticalWithoutExpanders()
        {

            // MinHeaderSize is 0, so InitFromContent passes 0 as the minimum height to each row.
            this.XamlTemplate = "VerticalTemplateWithoutExpanders";
            this.MinHeaderSize = 0;
        }

        #endregion

        #region Proprietes
        /// <summary>
        /// Column correspondant au corps du filtre
        /// </summary>
        private ExtendedRowDefinition FilterRow
        {
            get { return _filterRow; }
            set { _filterRow = value; }
        }

        /// <summary>
        /// Column correspondant au corps du Slave
        /// </summary>
        private ExtendedRowDefinition SlaveRow
        {
            get { return _slaveRow; }
            set { _slaveRow = value; }
        }

        /// <summary>
        /// Column correspondant au corps du Master
        /// </summary>
        private ExtendedRowDefinition MasterRow
        {
            get { return _masterRow; }
            set { _masterRow = value; }
        }

        /// <summary>
        /// Column correspondant au splitter du filtre
        /// </summary>
        private ExtendedRowDefinition FilterGridSplitterRow
        {
            get { return _filterGridSplitterRow; }
            set { _filterGridSplitterRow = value; }
        }

        /// <summary>
        /// Column correspondant au splitter du Slave
        /// </summary>
        private ExtendedRowDefinition SlaveGridSplitterRow
        {
            get { return _slaveGridSplitterRow; }
            set { _slaveGridSplitterRow = value; }
        }


        /// <summary>
        /// Row references found in the applied template; they stay null until AfterLoadTemplate and
        /// are replaced on each load.
        /// </summary>
        private ExtendedRowDefinition _filterRow = null;
        private ExtendedRowDefinition _slaveRow = null;
        private ExtendedRowDefinition _masterRow = null;
        private ExtendedRowDefinition _filterGridSplitterRow = null;
        private ExtendedRowDefinition _slaveGridSplitterRow = null;

        #endregion

        #region Methodes


        protected override void BeforeUnloadTemplate()
        {

        }

        protected override void AfterUnloadTemplate()
        {
        }

        protected override void BeforeLoadTemplate(DisplayDataControl displayControl)
        {

        }

        /// <summary>
        /// LoadTemplate calls this after ApplyTemplate, so the rows already exist in the control's
        /// template when they are searched.
        /// </summary>
        protected override void AfterLoadTemplate(DisplayDataControl displayControl)
        {
            this.FilterRow = DisplayDataControlUtils.FindFilterRow(displayControl);
            this.SlaveRow = DisplayDataControlUtils.FindSlaveRow(displayControl);
            this.MasterRow = DisplayDataControlUtils.FindMasterRow(displayControl);
            this.FilterGridSplitterRow = DisplayDataControlUtils.FindFilterSplitterRow(displayControl);
            this.SlaveGridSplitterRow = DisplayDataControlUtils.FindSlaveSplitterRow(displayControl);
        }

        /// <summary>
        /// Hiding the slave removes its row and its splitter row, and turns a fixed or Auto master
        /// row into 1* so the master takes the freed height. Showing it again restores both rows
        /// but leaves the master height as it is.
        /// </summary>
        public override void OnSlaveVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                this.SlaveRow.Visible = false;
                this.SlaveGridSplitterRow.Visible = false;
                if (!MasterRow.Height.IsStar)
                {
                    this.MasterRow.Height = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                this.SlaveRow.Visible = true;
                this.SlaveGridSplitterRow.Visible = true;
            }
        }

        /// <summary>
        /// The filter toggles only its own row and its splitter row; no other row height changes.
        /// </summary>
        public override void OnFilterVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                this.FilterRow.Visible = false;
                this.FilterGridSplitterRow.Visible = false;
            }
            else
            {
                this.FilterRow.Visible = true;
                this.FilterGridSplitterRow.Visible = true;
            }
        }

        /// <summary>
        /// Hiding the master also hides the slave splitter when the slave is shown, and makes the
        /// slave row 1* so it fills the space. Showing the master reverses both steps and turns a
        /// star slave row back to Auto, so the slave returns to its content height.
        /// </summary>
        public override void OnMasterVisibilityChanged(bool isHidden)
        {
            if (isHidden)
            {
                MasterRow.Visible = false;
                // This checks the slave container itself rather than the row, so a slave hidden
                // through its own visibility keeps its splitter row hidden.
                if (this.SlaveContainer.Visibility == Visibility.Visible)
                {
                    this.SlaveGridSplitterRow.Visible = false;
                }
                if (!this.SlaveRow.Height.IsStar)
                {
                    this.SlaveRow.Height = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                MasterRow.Visible = true;
                if (this.SlaveContainer.Visibility == Visibility.Visible)
                {
                    this.SlaveGridSplitterRow.Visible = true;
                }

                if (this.SlaveRow.Height.IsStar)
                {
                    this.SlaveRow.Height = GridLength.Auto;
                }
            }
        }

        /// <summary>
        /// No-op: this layout has no expander state to update after a splitter drag.
        /// </summary>
        public override void FilterResized()
        {
        }


        public override void SlaveResized()
        {
        }

        /// <summary>
        /// Reads the current visibilities from the control stored by LoadTemplate, so it must be
        /// called after a template is loaded.
        /// </summary>
        public override void InitFromContent()
        {
            DisplayDataControlUtils.ConfigureMinHeightForContainer(this.FilterContainer, this.CurrentDisplayDataControl.FilterVisibility, this.FilterRow, this.MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinHeightForContainer(this.MasterContainer, this.CurrentDisplayDataControl.MasterVisibility, this.MasterRow, this.MinHeaderSize);
            DisplayDataControlUtils.ConfigureMinHeightForContainer(this.SlaveContainer, this.CurrentDisplayDataControl.SlaveVisibility, this.SlaveRow, this.MinHeaderSize);
        }

        protected override void InitVisual(DisplayDataControl displayControl)
        {
        }
        #endregion

        #region IHorizontalLayout Membres

        /// <summary>
        /// Fiexe ou obtient la taille de la partie filtre du contrôle graphique d'affichage de données avancé
        /// </summary>
        public override double FilterSize
        {
            // Auto and star heights both read as 0; only a pixel height, for example 180, is
            // returned as its value.
            get
            {
                if ((FilterRow.Height.IsAuto) || (FilterRow.Height.IsStar))
                {
                    return 0;
                }
                else
                {
                    return FilterRow.Height.Value;
                }
            }
            // Ignored while the filter container is collapsed. NaN or 0 gives an Auto height sized
            // by content, and any other value gives a fixed pixel height, so setting 180 and
            // reading it back gives 180.
            set
            {
                if (this.FilterContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        FilterRow.Height = GridLength.Auto;
                    }
                    else
                    {
                        FilterRow.Height = new GridLength(value, GridUnitType.Pixel);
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
                if ((MasterRow.Height.IsAuto) || (MasterRow.Height.IsStar))
                {
                    return 0;
                }
                else
                {
                    return MasterRow.Height.Value;
                }
            }
            // Unlike the filter and slave sizes, the value becomes a star weight: setting 300
            // gives 300*, which the getter then reports as 0, and NaN or 0 gives 1*. The weight
            // only matters relative to other star rows.
            set
            {
                if (this.MasterContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        MasterRow.Height = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        MasterRow.Height = new GridLength(value, GridUnitType.Star);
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
                if ((SlaveRow.Height.IsAuto) || (SlaveRow.Height.IsStar))
                {
                    return 0;
                }
                else
                {
                    return SlaveRow.Height.Value;
                }
            }
            // Same rule as FilterSize, applied to the slave row; skipped while the slave container
            // is collapsed.
            set
            {
                if (this.SlaveContainer.Visibility != Visibility.Collapsed)
                {
                    if (double.IsNaN(value) || value == 0)
                    {
                        SlaveRow.Height = GridLength.Auto;
                    }
                    else
                    {
                        SlaveRow.Height = new GridLength(value, GridUnitType.Pixel);
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
