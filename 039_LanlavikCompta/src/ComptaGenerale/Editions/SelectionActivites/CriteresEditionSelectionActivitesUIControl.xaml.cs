/*
 * Code-behind for a UIControl subclass whose constructor only loads its XAML markup.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.SelectionActivites
{
  /// <summary>
  /// Interaction logic for CriteresEditionSelectionActivitesUIControl.xaml
  /// </summary>
  public partial class CriteresEditionSelectionActivitesUIControl : UIControl
  {
    public CriteresEditionSelectionActivitesUIControl()
    {
      // Without this call the control shows none of its XAML content.
      InitializeComponent();
    }
  }
}
