/*
 * Designer view of the PAML root element: the generic class adds the input settings, values and
 * form element types to the child types taken from the base view, and the closed class adds a
 * static instance descriptor and an Elements list read through a static property description.
 */
using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  /// <summary>View des élements derivés de la classe PamlElementView</summary>
  /// <typeparam name="TElement">Type de l'élément auquel se lier</typeparam>
  public class PamlElementView<TElement> : ElementBaseView<TElement>
    where TElement : global::Lanlavik.Transformer.Paml.Designer.Model.PamlElement
  {
    public override IList<Type> IncludedChildrenTypes
    {
      get
      {
        // The list from the base view gets three model types added after its own entries, and that
        // same list object is returned.
        var includeChildren = base.IncludedChildrenTypes;
        includeChildren.Add(typeof(InputSettingsElement));
        includeChildren.Add(typeof(ValuesElement));
        includeChildren.Add(typeof(FormElement));
        return includeChildren;
      }
    }
  }

  public class PamlElementView : PamlElementView<global::Lanlavik.Transformer.Paml.Designer.Model.PamlElement>
  {
    /// <summary>
    /// A static descriptor shared by every PamlElementView and typed with this closed view class.
    /// </summary>
    public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<PamlElement>.EntityInstanceProperty<PamlElementView> Instance = new global::Lanlavik.Windows.Data.Internal.ViewBase<PamlElement>.EntityInstanceProperty<PamlElementView>();

    #region Properties

    /// <summary>
    /// Prorité d'affichage Elements
    /// </summary>
    public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityHeterogeneousListProperty<PamlElement, PamlElementView,
        ElementBase, global::Lanlavik.Windows.Data.Internal.IViewBase<ElementBase>>
      ElementsProperty =
        new global::Lanlavik.Windows.Data.PropertyDescription.EntityHeterogeneousListProperty<PamlElement, PamlElementView,
          ElementBase, global::Lanlavik.Windows.Data.Internal.IViewBase<ElementBase>>("Elements");

    /// <summary>
    /// Prorité d'affichage Elements
    /// </summary>
    public IListView Elements
    {
      get
      {
        // The value is read through ElementsProperty, whose items are declared as ElementBase with
        // IViewBase<ElementBase> views, so entries may be of different element subtypes.
        return GetValue<IListView>(ElementsProperty);
      }
    }

    #endregion
  }
}
