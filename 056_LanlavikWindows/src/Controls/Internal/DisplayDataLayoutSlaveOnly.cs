using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows.Controls.Internal
{
    #region DisplayDataLayoutSlaveOnly

    /// <summary>
    /// Classe pour la disposition de contrôle graphique d'affichage de données avancé en Slave seul
    /// </summary>
    internal class DisplayDataLayoutSlaveOnly : DisplayDataLayoutBase
    {
        #region Construteur

        /// <summary>
        /// Initialise une nouvelle instance de la classe DisplayDataLayoutSlaveOnly
        /// </summary>
        public DisplayDataLayoutSlaveOnly()
        {
            // Only the Slave pane exists in this template; filter and master sizes are therefore
            // reported as NaN and ignored when set.
            this.XamlTemplate = "SlaveOnlyTemplate";
            // No collapsed header strip is reserved in this layout.
            this.MinHeaderSize = 0;
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Row correspondant au Slave
        /// </summary>
        private RowDefinition SlaveRow
        {
            get { return _SlaveRow; }
            set { _SlaveRow = value; }
        }
        private RowDefinition _SlaveRow = null;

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

        protected override void AfterLoadTemplate(DisplayDataControl displayControl)
        {
            // SlaveSize reads this row, so it must not be used before the template has been
            // loaded.
            this.SlaveRow = DisplayDataControlUtils.FindSlaveRow(displayControl);
        }

        public override void OnSlaveVisibilityChanged(bool isHidden)
        {
        }

        public override void OnFilterVisibilityChanged(bool isHidden)
        {
        }

        public override void OnMasterVisibilityChanged(bool isHidden)
        {
        }

        public override void FilterResized()
        {

        }

        public override void SlaveResized()
        {
        }

        public override void InitFromContent()
        {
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
            get
            {
                return double.NaN;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixe ou obtient la taille de la partie en Master du contrôle graphique d'affichage de données avancé
        /// </summary>
        public override double MasterSize
        {
            get
            {
                return double.NaN;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixe ou obtient la taille de la partie en Slave du contrôle graphique d'affichage de données avancé
        /// </summary>
        public override double SlaveSize
        {
            get
            {
                // Auto and star heights have no fixed pixel size, so 0 is reported as "no stored
                // size".
                if ((SlaveRow.Height.IsAuto) || (SlaveRow.Height.IsStar))
                {
                    return 0;
                }
                else
                {
                    return SlaveRow.Height.Value;
                }
            }
            set
            {
                // A collapsed pane keeps its current height so it comes back at the same size when
                // shown again.
                if (this.SlaveContainer.Visibility != Visibility.Collapsed)
                {
                    // NaN or 0 means "not set" and falls back to one star, filling the remaining
                    // space.
                    if (double.IsNaN(value) || value == 0)
                    {
                        SlaveRow.Height = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        // The value is used as a star weight, not pixels: for example 2 takes
                        // twice the share of a 1* row.
                        SlaveRow.Height = new GridLength(value, GridUnitType.Star);
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
