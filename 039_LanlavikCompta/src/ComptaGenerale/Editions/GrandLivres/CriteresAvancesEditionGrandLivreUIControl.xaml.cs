/*
 * Control deriving from the shared advanced-criteria base, whose only behavior of its own is
 * loading its XAML markup.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres
{
    public partial class CriteresAvancesEditionGrandLivreUIControl : CriteresAvancesUIControlBase
    {
        public CriteresAvancesEditionGrandLivreUIControl()
        {
            // Builds the elements declared in the companion XAML file; without this call they are
            // never created.
            InitializeComponent();
        }
    }
}
