using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe SearchControlElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class SearchControlElementView<TElement> : ControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.SearchControlElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      // "IconeRechercher" does not follow the "IconeFlatPAML" naming that most other views use for
      // their icon keys.
      get { return "IconeRechercher"; }
    }
  }

  /// <summary>
  /// Non-generic closing of the search control view.
  /// </summary>
  public class SearchControlElementView : SearchControlElementView<global::Lanlavik.Transformer.Paml.Designer.Model.SearchControlElement>
  {
  }
}
