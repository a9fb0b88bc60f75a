/*
 * Code-behind for a UIControl whose only behaviour is a preview double-click handler that marks
 * the event handled. Its XAML layout is loaded on construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for DetailEcranInformation.xaml
    /// </summary>
    public partial class DetailEcranInformation : UIControl
    {
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public DetailEcranInformation()
        {
            InitializeComponent();
        }

        private void xRtbZoneInformation_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Marking the tunnelling event handled stops ordinary double-click handlers further
            // along the route from running.
            e.Handled = true;
        }
    }
}
