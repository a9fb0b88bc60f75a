/*
 * Code-behind for a UIControl whose constructor only builds its XAML-declared content; no state,
 * logic or event handlers are added here.
 */
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for SaisieFormeVersionClasseMetierControl.xaml
    /// </summary>
    public partial class SaisieFormeVersionClasseMetierControl : UIControl
    {
        public SaisieFormeVersionClasseMetierControl()
        {
            InitializeComponent();
        }

    }
}
