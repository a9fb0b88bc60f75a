/*
 * Code-behind for a UIControl that only loads its XAML-defined content on construction and adds no
 * state, logic or handlers of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.UIControls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for SaisieFormeVersionControl.xaml
    /// </summary>
    public partial class SaisieFormeVersionControl : UIControl
    {
        
        /// <summary>
        /// InitializeComponent must run before the control is shown, because it creates the
        /// elements declared in the matching XAML.
        /// </summary>
        public SaisieFormeVersionControl()
        {
            InitializeComponent();
        }
    }
}
