using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe ExpanderElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class ExpanderElementView<TElement> : LabeledContentControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.ExpanderElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      get { return "IconeFlatPAMLExpander"; }
    }

    /// <summary>Donne la liste des Attributs caché dans l'éditeur de l'Element.</summary>
    protected override IEnumerable<string> GetHiddenInEditorAttributes()
    {
      // Background and Foreground are hidden from the attribute editor for expanders. A fresh list
      // is returned on every call.
      return new List<string>() { "Background", "Foreground" };
    }

    /// <summary>Retourne la valeur de l'attribut a afficher dans la zone White In Black.</summary>
    protected override string AttributeNameForLabel
    {
      // The tree label shows the value of the "Label" attribute, as for group boxes and inputs.
      get { return "Label"; }
    }
  }

  /// <summary>
  /// Non-generic closing of the expander view.
  /// </summary>
  public class ExpanderElementView : ExpanderElementView<global::Lanlavik.Transformer.Paml.Designer.Model.ExpanderElement>
  {
  }
}
