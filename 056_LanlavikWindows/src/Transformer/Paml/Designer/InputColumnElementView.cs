using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe InputColumnElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class InputColumnElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.InputColumnElement
  {
    #region Children and parent.

    // Remove default add action and set add Child Actions.
    public override IEnumerable<Type> AllowedChildrenAncestorsTypes
    {
      get
      {
        // Only input setting views are accepted beneath an input column, as for InputElementView.
        var ancestors = new List<Type>();
        ancestors.Add(typeof(InputSettingBaseTypeView));
        return ancestors;
      }
    }

    #endregion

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

    /// <summary>Retourne les actions correspondant au souhaits des utilisateurs par rapport à ce qu'ils peuvent faire sur cet élement.</summary>
    public override IList<Lanlavik.Windows.Input.Action> ContextMenu
    {
      get
      {
        // On supprime l'action Ajouter
        var allActions = base.ContextMenu;
        // The add entry is matched by the name "AddElement". Only the first match is removed, and
        // if none is found nothing is removed.
        var addActions = allActions.Where(delegate(Lanlavik.Windows.Input.Action action) { return action.Name == "AddElement"; });
        if (addActions != null && addActions.Any())
        {
          allActions.Remove(addActions.First());
        }

        // The specific and then the shared input setting actions are appended at the end of the
        // menu.
        allActions.Add(ContextMenuGenerationHelper.CreateSpecificInputSetting(this));
        allActions.Add(ContextMenuGenerationHelper.CreateSharedInputSetting(this));

        return allActions;
      }
    }

    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed { get { return true; } }
  }

  /// <summary>
  /// Non-generic closing of the input column view.
  /// </summary>
  public class InputColumnElementView : InputColumnElementView<global::Lanlavik.Transformer.Paml.Designer.Model.InputColumnElement>
  {
  }
}
