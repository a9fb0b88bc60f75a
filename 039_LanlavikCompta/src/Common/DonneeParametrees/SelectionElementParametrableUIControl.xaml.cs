/*
 * Code-behind for a lookup form: a grid double-click or Enter in the search box goes to the
 * SelectionElementParametrableLookupModule data context, and the last search text is kept.
 */
using System.Windows.Input;

using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.DonneeParametrees;

public partial class SelectionElementParametrableUIControl
  : UIFormLookupContainerBase
  {
    /// <summary>
    /// Null until the first Enter, so the first search always passes null.
    /// </summary>
    private string derniereRecherche;

    public SelectionElementParametrableUIControl()
      {
        InitializeComponent();
      }

    private void xGrilleSelectionElement_MouseDoubleClick(object sender, MouseButtonEventArgs e)
      {
        if (xGrilleSelectionElement.SelectedItem != null && DataContext is SelectionElementParametrableLookupModule dataContext)
        {
          dataContext.EntrerDansDetail(xGrilleSelectionElement.SelectedItem as NoeudSelectionElementParametrableView);
        }
      }

    private void xTextBoxRecherche_KeyDown(object sender, KeyEventArgs e)
      {
        if (e.Key == Key.Return && DataContext is SelectionElementParametrableLookupModule dataContext)
        {
          // Typing "abc" and pressing Enter twice passes null, then true.
          dataContext.Rechercher(xTextBoxRecherche.Text, xTextBoxRecherche.Text.Equals(derniereRecherche) ? true : null);
          derniereRecherche = xTextBoxRecherche.Text;
          // Marks Return as handled so no further handlers process it.
          e.Handled = true;
        }
      }
  }
