/*
 * Code-behind that only loads this control's XAML markup on top of CriteresAvancesUIControlBase.
 */
using Lanlavik.Windows;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
  /// <summary>
  /// Interaction logic for SaisieCriteresAvancesEditionGrandLivreAnalytiqueUIControl.xaml
  /// </summary>
  public partial class SaisieCriteresAvancesEditionGrandLivreAnalytiqueUIControl : CriteresAvancesUIControlBase
  {
    public SaisieCriteresAvancesEditionGrandLivreAnalytiqueUIControl()
      : base()
    {
      // Called after base(), so the base class is set up before the XAML content is built.
      InitializeComponent();
    }
  }
}
