using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe InputElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class InputElementView<TElement> : ControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.InputElement
  {
    #region Children and parent.

    // Remove default add action and set add Child Actions.
    public override IEnumerable<Type> AllowedChildrenAncestorsTypes
    {
      // Only input setting views are accepted beneath an input. A new list is built on every read,
      // so a caller may change it without affecting the next read.
      get
      {
        var ancestors = new List<Type>();
        ancestors.Add(typeof(InputSettingBaseTypeView));
        return ancestors;
      }
    }

    #endregion

    #region ContextMenu

    /// <summary>Retourne les actions correspondant au souhaits des utilisateurs par rapport à ce qu'ils peuvent faire sur cet élement.</summary>
    public override IList<Lanlavik.Windows.Input.Action> ContextMenu
    {
      get
      {
        // On supprime l'action Ajouter
        var allActions = base.ContextMenu;
        // The add entry is found by its action name "AddElement". If the base menu names it
        // otherwise, the generic add entry stays. Only the first match is removed.
        var addActions = allActions.Where(delegate(Lanlavik.Windows.Input.Action action) { return action.Name == "AddElement"; });
        if (addActions != null && addActions.Any())
        {
          allActions.Remove(addActions.First());
        }

        // The two input setting actions go after every inherited action, specific before shared.
        allActions.Add(ContextMenuGenerationHelper.CreateSpecificInputSetting(this));
        allActions.Add(ContextMenuGenerationHelper.CreateSharedInputSetting(this));

        return allActions;
      }
    }
    #endregion

    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed {get { return true; }}

    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      get { return "IconeFlatPAMLInput"; }
    }

    /// <summary>Retourne la valeur de l'attribut a afficher dans la zone White In Black.</summary>
    protected override string AttributeNameForLabel
    {
      get { return "Label"; }
    }
  }

  /// <summary>
  /// Non-generic closing, named by typeof elsewhere in the designer.
  /// </summary>
  public class InputElementView : InputElementView<global::Lanlavik.Transformer.Paml.Designer.Model.InputElement>
  {
  }
}
