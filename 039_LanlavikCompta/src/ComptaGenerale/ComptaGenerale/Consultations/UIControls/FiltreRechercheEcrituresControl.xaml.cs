#region

using System.Windows;
using System.Windows.Threading;
using Lanlavik.Windows;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    /// <summary>
    /// Interaction logic for FiltreRechercheEcrituresControl.xaml
    /// </summary>
    public partial class FiltreRechercheEcrituresControl : UIControl
    {
        public FiltreRechercheEcrituresControl()
        {
            InitializeComponent();
            // Focus is set on Loaded because named children are not focusable during construction.
            Loaded += FiltreRechercheEcrituresControl_Loaded;
        }
        
        /// <summary>
        /// Permet d'initialiser correctement le focus à l'ouverture de l'écran
        /// </summary>
        private void FiltreRechercheEcrituresControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Posting at Loaded priority runs the focus call after the layout pass completes, so
            // xLkCompteDebut is ready to take focus; calling SetFocus directly here can be
            // overridden.
            Dispatcher.BeginInvoke(new System.Action(() => UIFocusManager.SetFocus(xLkCompteDebut)), DispatcherPriority.Loaded);
        }
    }
}
