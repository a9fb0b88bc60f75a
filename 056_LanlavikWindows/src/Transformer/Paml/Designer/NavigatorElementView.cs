using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe NavigatorElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class NavigatorElementView<TElement> : ControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.NavigatorElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      // Icon key for navigators.
      get { return "IconeFlatPAMLNavigator"; }
    }

    /// <summary>Donne la liste des Attributs caché dans l'éditeur de l'Element.</summary>
    protected override IEnumerable<string> GetHiddenInEditorAttributes()
    {
      // Background and Foreground are hidden from the editor for navigators, matching the
      // expander. A fresh list is returned on every call.
      return new List<string>() { "Background", "Foreground" };
    }
  }

  /// <summary>
  /// Non-generic closing of the navigator view.
  /// </summary>
  public class NavigatorElementView : NavigatorElementView<global::Lanlavik.Transformer.Paml.Designer.Model.NavigatorElement>
  {
  }
}
