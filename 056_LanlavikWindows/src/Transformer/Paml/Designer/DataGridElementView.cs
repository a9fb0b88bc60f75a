using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe DataGridElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class DataGridElementView<TElement> : ControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.DataGridElement
  {
    public override IList<Type> IncludedChildrenTypes
    {
      get
      {
        // The columns and column groups containers are appended to the inherited included types.
        var includeChildren = base.IncludedChildrenTypes;
        includeChildren.Add(typeof(DataGrid_ColumnsElement));
        includeChildren.Add(typeof(DataGrid_ColumnGroupsElement));
        return includeChildren;
      }
    }

    public override IEnumerable<Type> AllowedChildrenAncestorsTypes
    {
      get
      {
        // Only column-group types are listed as allowed child ancestors.
        var ancestors = new List<Type>();
        ancestors.Add(typeof(DataGrid_ColumnGroupsElement));
        return ancestors;
      }
    }

    /// <summary>Retourne si l'ajout d'un enfant est encore autorisé.</summary>
    public override bool AllowAddingChild { get { return VisualChildren.Count() < 2;} }

    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId { get { return "IconeFlatPAMLDataGrid"; } }
  }

  /// <summary>
  /// Non-generic closing. Fewer than two visual children must exist before another child may be
  /// added.
  /// </summary>
  public class DataGridElementView : DataGridElementView<global::Lanlavik.Transformer.Paml.Designer.Model.DataGridElement>
  {
  }
}
