using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe TableRowElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TableRowElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TableRowElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      get { return "IconeTableau"; }
    }
    /// <summary>Retourne la liste d'actions que l'utilisateur peut effectuer sur cet élément.</summary>
    public override IList<Lanlavik.Windows.Input.Action> ContextMenu
    {
      get
      {
	      // When the base menu is null, a new list is used so that cut and copy still appear.
	      var allActions = base.ContextMenu ?? new List<Lanlavik.Windows.Input.Action>();
        // Cut and then copy are appended after the inherited actions, in that order.
        allActions.Add(ContextMenuGenerationHelper.GetCutComponentAction(this));
        allActions.Add(ContextMenuGenerationHelper.GetCopyComponentAction(this));
        return allActions;
      }
    }
    /// <summary>Donne la liste des types autorisés à être descendant de l'élément.
    /// Si la valeur retournée est nulle, il n'y a pas de restriction.
    /// Exemple pour un TabItem, on retourne :
    /// typeof(VisualElementTypeView), type de base de tous les élément pouvant contenir un TabItem. 
    /// Si cette valeur n'étant pas nulle, les valeurs typeof(Panel), typeof(TabControl) et typeof(ContentControl) seront ignorées.
    /// Sauf si VisualElementTypeView est aussi retourné (et typeof(TablControl) ou typeof(ContentControl)).
    /// </summary>
    public override IEnumerable<Type> AllowedChildrenAncestorsTypes
    {
      get
      {
        // A child is accepted when it derives from any listed type: control, tab control, table
        // blank, or the TablePanelElement type.
        var ancestors = new List<Type>();
        ancestors.Add(typeof(ControlTypeView));
        ancestors.Add(typeof(TabControlElementView));
        ancestors.Add(typeof(TableBlankElementView));
        ancestors.Add(typeof(Lanlavik.Transformer.Paml.Designer.Model.TablePanelElement));
        return ancestors;
      }
    }
    /// <summary>Retourne les Types des elements qui ne sont pas acceptés en enfants de cet élément.</summary>
    public override IEnumerable<Type> UnallowedChildrenAncestorsTypes
    {
      get
      {
        // Tab item views are refused as children of a row, whatever the allowed list admits.
        var ancestors = new List<Type>();
        ancestors.Add(typeof(TabItemElementView));
        return ancestors;
      }
    }
    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed { get { return true; } }
  }

  /// <summary>
  /// Non-generic closing of the table row view.
  /// </summary>
  public class TableRowElementView : TableRowElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TableRowElement>
  {
  }
}
