using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Grille des formes de la consultation des formes.
    /// </summary>
    public partial class FormeExtendedDataGridUIControl : UIControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public FormeExtendedDataGridUIControl()
        {
            InitializeComponent();
        }
    }
}
