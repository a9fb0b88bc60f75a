using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe TableColumnDefinitionElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TableColumnDefinitionElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TableColumnDefinitionElement
  {
    /// <summary>Retourne la valeur de l'attribut a afficher dans la zone White In Black.</summary>
    protected override string AttributeNameForLabel
    {
      // Columns are labelled by their "Width" attribute, not by a label text.
      get { return "Width"; }
    }

    /// <summary>Retourne True si l'attribut doit être affiché dans la zone WhiteInBlack, False dans le cas contraire.</summary>
    protected override bool DisplayAttributeNameInLabel
    {
      // True, so the attribute named above is displayed in the label zone.
      get { return true; }
    }
    /// <summary>Treu si l'élément d'autoryse la suppression, fasle sinon.</summary>
    public override bool IsDeleteAllowed { get { return true; } }
  }

  /// <summary>
  /// Non-generic closing of the column definition view.
  /// </summary>
  public class TableColumnDefinitionElementView : TableColumnDefinitionElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TableColumnDefinitionElement>
  {
  }
}
