using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls
{
    /// <summary>
    /// Onglet des natures d'opérations de TVA du paramétrage standard.
    /// </summary>
    public partial class NaturesOperationsTVAStdUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="NaturesOperationsTVAStdUIControl" />.
        /// </summary>
        public NaturesOperationsTVAStdUIControl()
        {
            this.InitializeComponent();
            this.NatureOpetationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.NatureOperationTypeDossierFaitTVADateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"TypeDossier", System.ComponentModel.ListSortDirection.Ascending));
        }

        #endregion
    }
}
