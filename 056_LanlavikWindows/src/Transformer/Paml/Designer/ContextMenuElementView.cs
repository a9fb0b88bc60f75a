using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ContextMenuElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ContextMenuElementView<TElement> : ContextMenuTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ContextMenuElement
  {
  }

  /// <summary>
  /// No overrides here. Icon, children, label and deletion all come from ContextMenuTypeView and
  /// ElementBaseView.
  /// </summary>
  public class ContextMenuElementView : ContextMenuElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ContextMenuElement>
  {
  }
}
