using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe TabControlElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TabControlElementView<TElement> : VisualElementTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TabControlElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      get { return "IconeFlatPAMLTabControl"; }
    }

    public override IList<Type> IncludedChildrenTypes
    {
      get
      {
        // The base included types are kept, and the items container is appended after them.
        var includeChildren = base.IncludedChildrenTypes;
        includeChildren.Add(typeof(TabControl_ItemsElement));
        return includeChildren;
      }
    }
  }

  /// <summary>
  /// Non-generic closing. Table rows list it as an allowed child ancestor.
  /// </summary>
  public class TabControlElementView : TabControlElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TabControlElement>
  {
  }
}
