#region Usings

using System.Collections.Generic;
using System.Linq;

#endregion // Usings

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
  /// <summary>
  /// Static rules for ordering quantity columns, either by their existing Ordre or by position in a
  /// reference list of quantity ids.
  /// </summary>
  public static class ColonneQuantiteUIRules
  {
    #region Methodes

    /// <summary>
    /// Méthode de tri par ordre croissant d'ordre de ColonneQuantiteUI
    /// </summary>
    /// <param name="listeColonneQuantiteUI">Liste a trier</param>
    /// <returns>la liste triee</returns>
    public static List<ColonneQuantiteUI> TrierListeColonneQuantiteUI(List<ColonneQuantiteUI> listeColonneQuantiteUI)
    {
      // Null and empty lists are returned as they are; otherwise a new sorted list is built and
      // the argument keeps its order.
      if (listeColonneQuantiteUI != null && listeColonneQuantiteUI.Count > 0)
      {
        return listeColonneQuantiteUI.OrderBy(a => a.Ordre).ToList();
      }
      return listeColonneQuantiteUI;
    }

    /// <summary>
    /// Methode permettant d'ordonner une liste de ColonneQuantiteUI en fonction d'une liste d'idQuantite
    /// donnée dans le bon ordre.
    /// </summary>
    /// <param name="listeColonneQuantiteUI">Liste a ordonner, elle contient les ColonneQuantiteUI associées aux quantités scénario</param>
    /// <param name="listeIdQuantite">Liste non ordonnée des idQuantite associées aux ColonneQuantiteUI de la liste qui est à trier.</param>
    /// <returns>la liste ordonnee</returns>
    public static List<ColonneQuantiteUI> OrdonnerListeColonneQuantiteUI(List<ColonneQuantiteUI> listeColonneQuantiteUI, List<System.Guid> listeIdQuantite)
    {
      // Affectation de l'ordre de la colonne selon la quantité à afficher en 1er ou bien en 2ème
      foreach (ColonneQuantiteUI colonne in listeColonneQuantiteUI)
      {
        // Columns whose QuantiteId is absent keep their previous Ordre and are sorted among the
        // others by that value.
        if (listeIdQuantite.Contains(colonne.QuantiteId))
        {
          // The position in listeIdQuantite becomes the order, e.g. ids [B, A] give column B Ordre
          // 0 and column A Ordre 1. This mutates the passed columns.
          colonne.Ordre = listeIdQuantite.IndexOf(colonne.QuantiteId);
        }
      }

      // Sorting happens after every Ordre is assigned, so a single pass of OrderBy reflects the
      // reference list.
      return TrierListeColonneQuantiteUI(listeColonneQuantiteUI);
    }

    #endregion // Methodes
  }
}
