using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe TableBlankElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TableBlankElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TableBlankElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      // Icon key for blank table cells. A blank cell is also listed among the allowed child
      // ancestors of a table row.
      get { return "IconeFlatPAMLTableBlank"; }
    }

    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed { get { return true; } }
  }

  /// <summary>
  /// Non-generic closing, with deletion allowed through the generic class.
  /// </summary>
  public class TableBlankElementView : TableBlankElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TableBlankElement>
  {
  }
}
