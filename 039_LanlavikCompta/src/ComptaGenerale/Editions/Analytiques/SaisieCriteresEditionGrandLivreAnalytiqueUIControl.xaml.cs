/*
 * Code-behind that only loads this control's XAML markup on top of CriteresUIControlBase.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
  /// <summary>
  /// Interaction logic for SaisieCriteresEditionGrandLivreAnalytiqueUIControl.xaml
  /// </summary>
  public partial class SaisieCriteresEditionGrandLivreAnalytiqueUIControl : CriteresUIControlBase
  {
    public SaisieCriteresEditionGrandLivreAnalytiqueUIControl()
      : base()
    {
      // The base constructor runs first; InitializeComponent then builds the named elements
      // declared in XAML.
      InitializeComponent();
    }
  }
}
