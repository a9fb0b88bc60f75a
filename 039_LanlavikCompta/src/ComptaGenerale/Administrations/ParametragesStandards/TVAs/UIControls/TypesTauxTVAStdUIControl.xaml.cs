/*
 * Sets the default sort for the two grids of the VAT rate types tab: the rate types and their rate
 * values.
 */
using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls
{
    /// <summary>
    /// Onglet des types de taux de TVA du paramétrage standard.
    /// </summary>
    public partial class TypesTauxTVAStdUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="TypesTauxTVAStdUIControl" />.
        /// </summary>
        public TypesTauxTVAStdUIControl()
        {
            this.InitializeComponent();
            // The rate types grid is sorted by code alone.
            this.TypeTauxDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            // Rate values are listed by official start date, then by official end date when two
            // values start on the same date, giving a chronological order.
            this.ValeurTauxTVADateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"DateDebutOfficielle", System.ComponentModel.ListSortDirection.Ascending));
            this.ValeurTauxTVADateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"DateFinOfficielle", System.ComponentModel.ListSortDirection.Ascending));
        }

        #endregion
    }
}
