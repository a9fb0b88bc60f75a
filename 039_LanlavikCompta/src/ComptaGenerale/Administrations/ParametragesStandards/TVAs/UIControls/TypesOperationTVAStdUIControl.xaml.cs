/*
 * Sorts the VAT operation types grid when the tab is created, so its rows follow a fixed order
 * rather than the order they were loaded in.
 */
using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls
{
    /// <summary>
    /// Onglet des types d'opérations de TVA du paramétrage standard.
    /// </summary>
    public partial class TypesOperationTVAStdUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="TypesOperationTVAStdUIControl" />.
        /// </summary>
        public TypesOperationTVAStdUIControl()
        {
            this.InitializeComponent();
            // The sort works on the grid's view and leaves the underlying list unchanged.
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            // The order of adding sets priority: rows sort by Code, then by CodeNatureOperationTVA
            // among equal codes, then by CodeTerritoireTVA among rows equal on both, all
            // ascending.
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"CodeNatureOperationTVA", System.ComponentModel.ListSortDirection.Ascending));
            this.TypeOperationDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"CodeTerritoireTVA", System.ComponentModel.ListSortDirection.Ascending));
        }

        #endregion
    }
}
