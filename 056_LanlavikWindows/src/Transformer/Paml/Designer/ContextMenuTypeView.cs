using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ContextMenuTypeView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public abstract class ContextMenuTypeView<TElement> : ElementBaseView<TElement>
    where TElement : ContextMenuType
  {
  }
}
