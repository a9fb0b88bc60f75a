/*
 * Declares the code-behind of a WPF user control whose constructor only builds the layout from its
 * paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.UIControls
{
    /// <summary>
    /// Interaction logic for AssociesImmatControl.xaml
    /// </summary>
    public partial class AssociesImmatControl : UIControl
    {
        public AssociesImmatControl()
        {
            // The XAML-declared child elements are created here and are null before this call
            // returns.
            InitializeComponent();
        }
    }

}
