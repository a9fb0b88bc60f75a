using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe TabItemElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TabItemElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.LabeledContentControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TabItemElement
  {
  }

  /// <summary>
  /// No overrides. Table rows refuse this type as a child.
  /// </summary>
  public class TabItemElementView : TabItemElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TabItemElement>
  {
  }
}
