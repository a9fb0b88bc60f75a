using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using IW = Lanlavik.Windows;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Balances
{
    /// <summary>
    /// Panneau de critère de l'édition Balance
    /// </summary>
    public partial class CriteresEditionBalanceUIControl : CriteresUIControlBase
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public CriteresEditionBalanceUIControl()
        {
            InitializeComponent();
            // The handler is attached in code after InitializeComponent, because the XAML only
            // names the button and does not wire Click.
            xBoutonCriteresAvances.Click += xBoutonCriteresAvances_Click;
        }
        #endregion

        #region Evenements

        /// <summary>
        /// Click sur Critère avancés
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xBoutonCriteresAvances_Click(object sender, RoutedEventArgs e)
        {
            // Advanced criteria are opened as CriteresEditionBalance, so the window edits the
            // balance report's criteria type rather than a generic one.
            OuvrirFenetreCriteresAvances<CriteresEditionBalance>();
        }
        

        #endregion

       
    }
}
