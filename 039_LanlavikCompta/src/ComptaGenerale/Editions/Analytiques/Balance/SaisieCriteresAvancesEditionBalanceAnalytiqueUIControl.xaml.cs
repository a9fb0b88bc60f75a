using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.Balance
{
  /// <summary>
  /// Interaction logic for SaisieCriteresAvancesEditionBalanceAnalytiqueUIControl.xaml
  /// </summary>
  public partial class SaisieCriteresAvancesEditionBalanceAnalytiqueUIControl : CriteresAvancesUIControlBase
  {
    /// <summary>
    /// Écran des critères avancés de l'édition de balance analytique
    /// </summary>
    public SaisieCriteresAvancesEditionBalanceAnalytiqueUIControl()
      : base()
    {
      InitializeComponent();
    }
  }
}
