using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe TablePanelElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TablePanelElementView<TElement> : PanelTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TablePanelElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      get { return "IconeFlatPAMLTablePanel"; }
    }

    public override IList<Type> IncludedChildrenTypes
    {
      get
      {
        // The inherited included types are kept, and the column definitions and rows containers
        // are appended after them.
        var includeChildren = base.IncludedChildrenTypes;
        includeChildren.Add(typeof(TablePanel_TableColumnDefinitionsElement));
        includeChildren.Add(typeof(TablePanel_TableRowsElement));
        return includeChildren;
      }
    }

    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed { get { return true; } }
  }

  /// <summary>
  /// Non-generic closing, with deletion allowed through the generic class.
  /// </summary>
  public class TablePanelElementView : TablePanelElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TablePanelElement>
  {
  }
}
