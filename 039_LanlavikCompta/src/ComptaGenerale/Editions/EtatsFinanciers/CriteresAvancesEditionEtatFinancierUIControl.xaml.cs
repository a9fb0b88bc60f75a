/*
 * Declares a partial WPF control derived from CriteresAvancesUIControlBase whose only added code
 * is a constructor that loads its XAML markup.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
    using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
    using System.Windows;
    using System.Windows.Controls;

    #region CriteresAvancesEditionEtatFinancierUIControl
    /// <summary>
    /// Interaction logic for CriteresAvancesEditionEtatFinancierUIControl.xaml
    /// </summary>
    public partial class CriteresAvancesEditionEtatFinancierUIControl : CriteresAvancesUIControlBase
    {
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public CriteresAvancesEditionEtatFinancierUIControl()
        {
            // Builds the elements declared in the paired XAML file; named elements from that
            // markup stay null until this call runs, so it must come first in the constructor.
            this.InitializeComponent();
        }
        #endregion
    }
    #endregion
}
