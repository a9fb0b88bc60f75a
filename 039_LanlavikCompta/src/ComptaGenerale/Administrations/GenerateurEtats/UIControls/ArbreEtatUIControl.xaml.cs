using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for ArbreEtatUIControl.xaml
    /// </summary>
    public partial class ArbreEtatUIControl
    {
        /// <summary>
        /// ctor
        /// </summary>
        public ArbreEtatUIControl()
        {
            // Loads the XAML tree view; x_ExtendedTreeView stays null until this call has run.
            InitializeComponent();
        }
    }
}
