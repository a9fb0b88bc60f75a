using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Balances
{
    /// <summary>
    /// Classe du contrôle UIControl du bloc critères avancés des éditions de balances
    /// </summary>
    public partial class CriteresAvancesEditionBalanceUIControl : CriteresAvancesUIControlBase
    {
        #region constructeur
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public CriteresAvancesEditionBalanceUIControl()
        {
            // Loads the XAML layout. Its root element must stay CriteresAvancesUIControlBase,
            // matching the declared base, or the generated partial class will not compile.
            InitializeComponent();
        }
        #endregion
    }
}
