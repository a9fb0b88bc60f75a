using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ValueTypeView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public abstract class ValueTypeView<TElement> : ParamBaseTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ValueType
  {
  }
}
