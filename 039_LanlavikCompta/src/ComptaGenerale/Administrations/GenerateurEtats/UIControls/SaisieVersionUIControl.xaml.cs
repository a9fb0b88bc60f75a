/*
 * Code-behind for a UIControl that declares only a constructor loading its XAML layout; no other
 * members are added in this part of the class.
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
    /// Interaction logic for SaisieVersionUIControl.xaml
    /// </summary>
    public partial class SaisieVersionUIControl : UIControl
    {
        public SaisieVersionUIControl()
        {
            // Must run before any markup-named element is used, since they stay unset until it
            // does.
            InitializeComponent();
        }
    }
}
