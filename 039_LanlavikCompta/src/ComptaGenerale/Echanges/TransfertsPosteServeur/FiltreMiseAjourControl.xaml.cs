/*
 * Code-behind for a XAML control whose constructor only loads the layout defined in markup.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur {
    
    /// <summary>
    /// FiltreMiseAjourControl
    /// </summary>
    public partial class FiltreMiseAjourControl : Lanlavik.Windows.UIControl {
        
        public FiltreMiseAjourControl() {
            // Builds the elements declared in the paired XAML file; without this call the control
            // shows nothing.
            InitializeComponent();
        }
    }
}
