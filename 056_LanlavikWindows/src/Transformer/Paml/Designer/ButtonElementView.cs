using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ButtonElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ButtonElementView<TElement> : ControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ButtonElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      // Icon key only. The button keeps every ControlTypeView default, including its child and
      // deletion rules.
      get { return "IconeFlatPAMLButton"; }
    }
  }

  /// <summary>
  /// Non-generic closing of the button view.
  /// </summary>
  public class ButtonElementView : ButtonElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ButtonElement>
  {
  }
}
