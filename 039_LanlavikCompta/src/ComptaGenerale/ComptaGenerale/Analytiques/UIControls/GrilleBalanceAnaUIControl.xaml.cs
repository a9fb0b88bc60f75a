using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    /// <summary>
    /// Control de la grille des resultats de la balance analytique
    /// </summary>
    public partial class GrilleBalanceAnaUIControl : UIControl
    {
        #region Constructeur
        /// <summary>
        /// Constructeur du control.
        /// </summary>
        public GrilleBalanceAnaUIControl()
        {
            // Builds xConsultationBalanceAnaDataGrid with its columns and column groups from the
            // XAML. Those named fields stay null before this call, so any column configuration
            // must follow it.
            InitializeComponent();
        }
        #endregion //Constructeur
    }
}
