using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    /// <summary>
    /// Interaction logic for FiltreBalanceAnaUIControl.xaml
    /// </summary>
    public partial class FiltreBalanceAnaUIControl : UIControl
    {
        #region Constructeur
        /// <summary>
        /// Constructeur du control.
        /// </summary>
        public FiltreBalanceAnaUIControl()
        {
            // Loads the XAML and assigns the named fields such as xCompteDebutLookup and
            // xAppliqueButton. They stay null until this call, so any setup code must come after
            // it.
            InitializeComponent();
        }

        #endregion //Constructeur
    }
}
