/*
 * Code-behind for a UIControl whose sole member here is the constructor that loads its XAML layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik;
using Lanlavik.Data;
using System.Windows.Threading;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for VersionUIControl.xaml
    /// </summary>
    public partial class VersionUIControl : UIControl
    {
        public VersionUIControl()
        {
            // Builds the markup's element tree; named elements are unset until this call returns.
            InitializeComponent();
        }   
    }
}
