using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ValuesElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ValuesElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ValuesElement
  {
  }

  /// <summary>
  /// No overrides. Values containers reach the tree through the root's included types.
  /// </summary>
  public class ValuesElementView : ValuesElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ValuesElement>
  {
  }
}
