using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Journaux
{
    /// <summary>
    /// Logique d'interaction pour CriteresAvancesEditionJournalUIControl.xaml
    /// </summary>
    public partial class CriteresAvancesEditionJournalUIControl : CriteresAvancesUIControlBase
    {
        public CriteresAvancesEditionJournalUIControl() : base()
        {
            // Loads the grid declared in XAML on top of the base criteria control.
            InitializeComponent();
        }
    }
}
