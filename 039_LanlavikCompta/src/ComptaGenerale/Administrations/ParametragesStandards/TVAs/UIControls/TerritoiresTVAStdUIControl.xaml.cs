/*
 * Gives the VAT territories grid a default order, sorted by code, when the tab is created.
 */
using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIControls
{
    /// <summary>
    /// Onglet des territoires de TVA du paramétrage standard.
    /// </summary>
    [Lanlavik.ComponentModel.UIFormProxyOpenerCategoryAttribute(Lanlavik.ComponentModel.UIFormProxyOpenerCategory.Ignored, "probleme de fermeture: herite de UIControl")]
    public partial class TerritoiresTVAStdUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="TerritoiresTVAStdUIControl" />.
        /// </summary>
        public TerritoiresTVAStdUIControl()
        {
            this.InitializeComponent();
            // Code is the primary key. Libelle is added second, so it only orders rows that share
            // the same Code. Property names are given as strings, so they must match the bound
            // items' properties.
            this.TerritoireDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Code", System.ComponentModel.ListSortDirection.Ascending));
            this.TerritoireDateExtendedGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"Libelle", System.ComponentModel.ListSortDirection.Ascending));
        }

        #endregion
    }
}
