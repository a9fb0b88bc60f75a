using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIControls
{
    /// <summary>
    /// Saisie d'une balance : grille des lignes (compte, cumuls débit et crédit, quantités) et totaux.
    /// </summary>
    public partial class SaisieBalanceControl : UIControl
    {
        /// <summary>
        /// Initialise le contrôle ; la grille et les totaux sont déclarés dans le XAML.
        /// </summary>
        public SaisieBalanceControl()
        {
            this.InitializeComponent();
        }
    }
}
