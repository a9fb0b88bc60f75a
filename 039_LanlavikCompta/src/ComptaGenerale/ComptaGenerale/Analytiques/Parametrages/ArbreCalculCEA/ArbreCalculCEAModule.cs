using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreCalculCEA
{
  /// <summary>
  /// Arbre des calculs des activités CEA
  /// </summary>
  public class ArbreCalculCEAModule : ArbreActiviteModule
  {
    #region Methodes

    /// <summary>
    /// Rafraichir l'arbre.
    /// </summary>
    /// <param name="listeActivites">Liste des Activités à afficher</param>
    public override void RafraichirArbre(IEnumerable<IActivite> listeActivites)
    {
      // The CEA tree replaces the base activity tree here, and only the root's children are
      // loaded, so the root node itself never appears as an entry.
      var arbre = ArbreActiviteRules.ConstruireArbreCEA(listeActivites);
      // Même si la liste est vide, on recharge l'arbre.
      // Exemple, en cas où on efface toutes les activités, il faut mettre à jour l'arbre.
      ChargerArbre(arbre.Root.ListeNoeudEnfant);
    }

    #endregion Methodes

    #region ObjectDescription

    /// <summary>
    /// This registers the module's description with view scope, so each view gets its own instance.
    /// </summary>
    internal static readonly ObjectDescription<ArbreCalculCEAModule> Description = new ObjectDescription<ArbreCalculCEAModule>(ObjectScope.Context);

    #endregion ObjectDescription
  }
}
