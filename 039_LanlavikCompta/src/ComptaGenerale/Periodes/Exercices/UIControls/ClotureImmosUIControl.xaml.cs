using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls
{
    /// <summary>
    /// Logique d'interaction pour ClotureImmosUIControl.xaml
    /// </summary>
    public partial class ClotureImmosUIControl : UIControl
    {
        public ClotureImmosUIControl()
        {
            InitializeComponent();
            // Fetching waits for Loaded because DataContext is normally bound only after
            // construction.
            Loaded += new RoutedEventHandler(ClotureImmosUIControl_Loaded);
        }

        void ClotureImmosUIControl_Loaded(object sender, RoutedEventArgs e)
        {
            //on convertit notre EntityView dans notre type propre pour avoir accés aux methodes
            //Ex : ClotureImmosUIView
            ClotureImmosUIView monView = DataContext as ClotureImmosUIView;

            // DataContext may be unset or of another view type when Loaded fires; the cast yields
            // null then and the discrepancy is simply not fetched.
            if (monView != null)
                monView.RecupererEcart(false);
        }
    }
}
