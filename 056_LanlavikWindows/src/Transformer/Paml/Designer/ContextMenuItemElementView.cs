using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ContextMenuItemElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ContextMenuItemElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ContextMenuItemElement
  {
    /// <summary>
    /// Only ContextMenuItemElementView is listed, so a context menu item accepts other menu items
    /// as children and nothing else. A new list is built on every read.
    /// </summary>
    public override IEnumerable<Type> AllowedChildrenAncestorsTypes
    {
      get
      {
        var ancestors = new List<Type>();
        ancestors.Add(typeof(ContextMenuItemElementView));
        return ancestors;
      }
    }

    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed { get { return true; } }
  }

  /// <summary>
  /// Non-generic closing of the view, so the ancestor list above can name it with a plain typeof.
  /// </summary>
  public class ContextMenuItemElementView : ContextMenuItemElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ContextMenuItemElement>
  {
  }
}
