using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe GroupBoxElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class GroupBoxElementView<TElement> : Lanlavik.Windows.Transformer.Paml.Designer.LabeledContentControlTypeView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.GroupBoxElement
  {
    /// <summary>l'id de la resource contenant l'icone à afficher pour cet élément</summary>
    public override string IconResourceId
    {
      // Icon key for group boxes. Children and deletion come from LabeledContentControlTypeView.
      get { return "IconeFlatPAMLGroupBox"; }
    }

    /// <summary>Retourne la valeur de l'attribut a afficher dans la zone White In Black.</summary>
    protected override string AttributeNameForLabel
    {
      // The label shows the "Label" attribute value, the same attribute the expander uses.
      get { return "Label"; }
    }
  }

  /// <summary>
  /// Non-generic closing of the group box view.
  /// </summary>
  public class GroupBoxElementView : GroupBoxElementView<global::Lanlavik.Transformer.Paml.Designer.Model.GroupBoxElement>
  {
  }
}
