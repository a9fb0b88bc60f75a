#region Usings

using System.Collections.Generic;
using System.Linq;

#endregion // Usings

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
  /// <summary>
  /// Classe transverse de règles UIRules relatifs a <see cref="CelluleValeurQuantiteUI"/>.
  /// </summary>
  public static class CelluleValeurQuantiteUIRules
  {
    /// <summary>
    /// Méthode de tri par ordre croissant d'ordre de CelluleValeurQuantiteUI
    /// </summary>
    /// <param name="listeCelluleValeurQuantiteUI">Liste a trier</param>
    /// <returns>la liste triee par ordre croissant</returns>
    #region Methode TrierListeCelluleValeurQuantiteUI

    public static List<CelluleValeurQuantiteUI> TrierListeCelluleValeurQuantiteUI(List<CelluleValeurQuantiteUI> listeCelluleValeurQuantiteUI)
    {
      // Null and empty lists come back as the same instance; only a non-empty list is copied into
      // a new sorted list, so callers must use the return value rather than expect the argument to
      // be reordered.
      if (listeCelluleValeurQuantiteUI != null && listeCelluleValeurQuantiteUI.Count > 0)
      {
        // OrderBy is a stable sort, so cells sharing the same Ordre keep their original relative
        // order.
        return listeCelluleValeurQuantiteUI.OrderBy(a => a.Ordre).ToList();
      }
      return listeCelluleValeurQuantiteUI;
    }
    #endregion // Methode TrierListeCelluleValeurQuantiteUI
  }
}
