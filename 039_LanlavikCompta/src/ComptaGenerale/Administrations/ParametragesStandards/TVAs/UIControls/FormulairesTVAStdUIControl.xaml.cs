/*
 * Sets the default sort order of the grids on the VAT forms tab when the control is built, so rows
 * appear in a fixed order whatever order the bound data arrives in.
 */
using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls
{
    /// <summary>
    /// Onglet des formulaires de TVA du paramétrage standard.
    /// </summary>
    public partial class FormulairesTVAStdUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="FormulairesTVAStdUIControl" />.
        /// </summary>
        public FormulairesTVAStdUIControl()
        {
            this.InitializeComponent();
            // Sorting applies to each grid's view of its items, not to the bound collection. It
            // must come after InitializeComponent, which creates the named grids.
            this.AcomptesExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Ordre", System.ComponentModel.ListSortDirection.Ascending));
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            // Three keys apply in the order they are added: TauxTVA first, then AutresTaux only
            // for rows with equal TauxTVA, then TousTaux for rows equal on both.
            this.xEmplDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"TauxTVA", System.ComponentModel.ListSortDirection.Ascending));
            this.xEmplDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"AutresTaux", System.ComponentModel.ListSortDirection.Ascending));
            this.xEmplDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"TousTaux", System.ComponentModel.ListSortDirection.Ascending));
            this.xRubriqueDatagrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Ordre", System.ComponentModel.ListSortDirection.Ascending));
        }

        #endregion
    }
}
