using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.Balance
{
  /// <summary>
  /// Interaction logic for SaisieCriteresEditionBalanceAnalytiqueUIControl.xaml
  /// </summary>
  public partial class SaisieCriteresEditionBalanceAnalytiqueUIControl : CriteresUIControlBase
  {
    /// <summary>
    /// Écran des critères de l'édition de balance analytique
    /// </summary>
    public SaisieCriteresEditionBalanceAnalytiqueUIControl()
      : base()
    {
      InitializeComponent();
    }
  }
}
