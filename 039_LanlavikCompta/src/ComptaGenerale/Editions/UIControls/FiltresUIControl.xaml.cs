/*
 * Code-behind for a generic filters control used by report screens. It derives from the library's
 * UIControl, and all its content and behaviour are defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
    /// <summary>
    /// Interaction logic for FiltresUIControl.xaml
    /// </summary>
    public partial class FiltresUIControl : Lanlavik.Windows.UIControl
    {
        /// <summary>
        /// Constructeur à vide
        /// </summary>
        public FiltresUIControl()
        {
            // This call loads the XAML. Without it, the control would render empty and its named
            // parts would be null.
            InitializeComponent();
        }
    }
}
