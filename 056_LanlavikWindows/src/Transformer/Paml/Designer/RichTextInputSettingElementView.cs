using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe RichTextInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class RichTextInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.InputSettingBaseTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.RichTextInputSettingElement
  {
  }

  /// <summary>
  /// Rich text derives from InputSettingBaseTypeView directly, not from the text-based base used by
  /// the text, decimal, double, currency and int settings below.
  /// </summary>
  public class RichTextInputSettingElementView : RichTextInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.RichTextInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe TextInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class TextInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.TextBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.TextInputSettingElement
  {
  }

  /// <summary>
  /// Plain text setting. It shares TextBaseInputSettingTypeView with the four numeric settings, so
  /// a change to that base affects all five.
  /// </summary>
  public class TextInputSettingElementView : TextInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.TextInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe DecimalInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class DecimalInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.TextBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.DecimalInputSettingElement
  {
  }

  /// <summary>
  /// Decimal setting. It is a text-based input with no behaviour of its own.
  /// </summary>
  public class DecimalInputSettingElementView : DecimalInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.DecimalInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe DoubleInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class DoubleInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.TextBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.DoubleInputSettingElement
  {
  }

  /// <summary>
  /// Double setting. It behaves like the decimal setting through the same text-based base.
  /// </summary>
  public class DoubleInputSettingElementView : DoubleInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.DoubleInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe CurrencyInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class CurrencyInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.TextBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.CurrencyInputSettingElement
  {
  }

  /// <summary>
  /// Currency setting. It is also text-based and has no overrides.
  /// </summary>
  public class CurrencyInputSettingElementView : CurrencyInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.CurrencyInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe IntInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class IntInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.TextBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.IntInputSettingElement
  {
  }

  /// <summary>
  /// Integer setting, the last of the five views built on TextBaseInputSettingTypeView.
  /// </summary>
  public class IntInputSettingElementView : IntInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.IntInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe DateInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class DateInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.InputSettingBaseTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.DateInputSettingElement
  {
  }

  /// <summary>
  /// Date settings use InputSettingBaseTypeView directly, so they get none of the text-based
  /// behaviour.
  /// </summary>
  public class DateInputSettingElementView : DateInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.DateInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe BoolInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class BoolInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.BoolInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.BoolInputSettingElement
  {
  }

  /// <summary>
  /// Boolean setting. BoolInputSettingTypeView is also the base of the radio setting below.
  /// </summary>
  public class BoolInputSettingElementView : BoolInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.BoolInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe ListMultiInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ListMultiInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.ListBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ListMultiInputSettingElement
  {
  }

  /// <summary>
  /// Multi-selection list. It shares ListBaseInputSettingTypeView with the single-selection list.
  /// </summary>
  public class ListMultiInputSettingElementView : ListMultiInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ListMultiInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe ListSingleInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ListSingleInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.ListBaseInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ListSingleInputSettingElement
  {
  }

  /// <summary>
  /// Single-selection list. A change to ListBaseInputSettingTypeView applies to both list settings.
  /// </summary>
  public class ListSingleInputSettingElementView : ListSingleInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ListSingleInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe RadioInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class RadioInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.BoolInputSettingTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.RadioInputSettingElement
  {
  }

  /// <summary>
  /// Radio settings inherit from BoolInputSettingTypeView, not from the list base.
  /// </summary>
  public class RadioInputSettingElementView : RadioInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.RadioInputSettingElement>
  {
  }

  /// <summary>View des élements derivés de la classe LabelInputSettingElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class LabelInputSettingElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.InputSettingBaseTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.LabelInputSettingElement
  {
  }

  /// <summary>
  /// Label setting, on InputSettingBaseTypeView directly, like rich text and date.
  /// </summary>
  public class LabelInputSettingElementView : LabelInputSettingElementView<global::Lanlavik.Transformer.Paml.Designer.Model.LabelInputSettingElement>
  {
  }
}
