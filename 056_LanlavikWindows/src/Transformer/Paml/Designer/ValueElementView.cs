using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ValueElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ValueElementView<TElement> : ValueTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ValueElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      // Icon key for value elements. All other behaviour comes from ValueTypeView.
      get { return "IconeFlatPAMLValue"; }
    }
  }

  /// <summary>
  /// Non-generic closing of the value view.
  /// </summary>
  public class ValueElementView : ValueElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ValueElement>
  {
  }
}
