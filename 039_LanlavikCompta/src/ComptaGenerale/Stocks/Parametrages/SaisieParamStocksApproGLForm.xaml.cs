namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    #region Using

    using System.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Microsoft.Windows.Controls;

    #endregion

    /// <summary>
    /// Formulaire de saisie des paramètres stock approvisionnement de la compta générale
    /// </summary>
    public partial class SaisieParamStocksApproGLForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// The factory builds the module that loads and saves the settings; the Module property
        /// casts it back, so it must stay a SaisieParamStocksApproGLModule.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParamStocksApproGLModule>();
        }

        /// <summary>
        /// Module associé au formulaire
        /// </summary>
        public new SaisieParamStocksApproGLModule Module
        {
            get
            {
                return (SaisieParamStocksApproGLModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Formulaire de saisie des paramètres stock approvisionnement de la compta générale
        /// </summary>
        public SaisieParamStocksApproGLForm()
        {
            // The XAML must be loaded before the module is created and before the grid is used
            // below, because the grid field is only set by InitializeComponent.
            this.InitializeComponent();
            // The module is created here, once, and kept in InternalModule, which the Module
            // property reads back and casts.
            this.InitializeModule();

            // Every change of current cell refreshes the help text under the grid, so the help
            // always matches the focused column.
            this.LignesParametresExtendedGrid.CurrentCellChanged += new System.EventHandler<System.EventArgs>(LignesParametresExtendedGrid_CurrentCellChanged);
            // Rows are shown sorted by start account, whatever order the service returns them in.
            // Renaming the CompteDebutIntervalle property breaks this sort, because the name is
            // given here as a string.
            this.LignesParametresExtendedGrid.Items.SortDescriptions.Add(new SortDescription("CompteDebutIntervalle", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Récupérer le descriptif de la colonne courante et l'afficher dans le TextBlock prévu à cet effet
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        private void LignesParametresExtendedGrid_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // CurrentColumn is null when no cell is current, for example while the grid is empty
            // or has no focus yet.
            DataGridColumn colonneCourante = this.LignesParametresExtendedGrid.CurrentColumn;

            // vérification que la colonne courante n'est pas nulle 
            if (colonneCourante != null)
            {
                // The cases follow DisplayIndex, which is the column's on-screen position, not its
                // place in the XAML. Adding, removing or reordering columns, in the XAML or by the
                // user dragging headers, makes these indexes point at other help texts. An index
                // without a case leaves the previous text unchanged.
                switch (colonneCourante.DisplayIndex)
                {
                    case 0:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.CompteDebutIntervalle");
                        break;
                    case 1:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.CompteFinIntervalle");
                        break;
                    case 2:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.ClasseStockMagasin");
                        break;
                    case 3:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.CategorieStockMagasin");
                        break;
                    case 4:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.CompteMagasin");
                        break;
                    case 5:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.EstEclateLigneStockMagasin");
                        break;
                    case 6:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.ClasseStockEnCours");
                        break;
                    case 7:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.CategorieStockEnCours");
                        break;
                    case 8:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.CompteEnCours");
                        break;
                    case 9:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.LibelleVentilationEnCours");
                        break;
                    case 10:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.EstEclateLigneStockEnCours");
                        break;
                    case 11:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.TypeVentilationStocks");
                        break;
                    case 12:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.TypeQteVentilStocks");
                        break;
                    case 13:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.TypeRepriseQteVentilStocks");
                        break;
                    case 14:
                        // récupérer la ressource avec l'ID passée en argument
                        this.x_DescriptifZone.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.DescriptifsZone.TypeDateVentilStocks");
                        break;
                }
            }
        }
    }
}
