/*
 * Code-behind for a XAML-defined control derived from UIControl; its constructor only loads the
 * markup.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls
{
    using Lanlavik.Windows;

    public partial class FiltrePlanComptableUIControl : UIControl
    {
        public FiltrePlanComptableUIControl()
        {
            // Without this call, none of the XAML-declared content or named elements would exist.
            this.InitializeComponent();
        }
    }
}
