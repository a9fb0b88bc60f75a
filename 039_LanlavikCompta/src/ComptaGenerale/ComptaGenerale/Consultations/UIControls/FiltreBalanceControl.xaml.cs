using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    /// <summary>
    /// Filtres de la consultation de la balance : onglets général, détails et variations, chacun
    /// avec son bouton Appliquer.
    /// </summary>
    public partial class FiltreBalanceControl : UIControl
    {
        /// <summary>
        /// Initialise le contrôle ; les onglets et boutons nommés sont déclarés dans le XAML.
        /// </summary>
        public FiltreBalanceControl()
        {
            this.InitializeComponent();
        }
    }
}
