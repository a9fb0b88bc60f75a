using System.Windows.Controls;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIControls
{
    /// <summary>
    /// Interaction logic for MesEditionsTreeviewControl.xaml.
    /// </summary>
    public partial class MesEditionsTreeviewControl : Lanlavik.Windows.UIControl
    {
        #region /// Constructeurs ///
        
        /// <summary>
        /// Builds the tree view declared in the XAML; until InitializeComponent runs,
        /// x_TreeViewMesEditions is null and must not be used.
        /// </summary>
        public MesEditionsTreeviewControl()
        {
            // Permet d'initialiser les composants de l'UI
            InitializeComponent();
        }
        
        #endregion
    }
}
