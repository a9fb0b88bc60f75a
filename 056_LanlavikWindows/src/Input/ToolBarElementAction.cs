using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
  /// <summary>
  /// Tool bar action that shows an element of the form (a button, a toggle button...) in a ribbon group.
  /// </summary>
  [ContentProperty("Element")]
  public class ToolBarElementAction : ToolBarControlActionBase
  {
    #region Dependency Properties

    /// <summary>
    /// Identifies the <see cref="Element"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ElementProperty =
      DependencyProperty.Register("Element", typeof(FrameworkElement), typeof(ToolBarElementAction), new UIPropertyMetadata(null));

    #endregion // Dependency Properties

    #region Public Properties

    /// <summary>
    /// Gets or sets the element shown in the ribbon.
    /// </summary>
    public FrameworkElement Element
    {
      get { return (FrameworkElement)GetValue(ElementProperty); }
      set { SetValue(ElementProperty, value); }
    }

    #endregion // Public Properties

    #region Burried Construction

    internal override void InitializeRibbonElement(FrameworkElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      var host = element as ToolBarElementHost;
      if (host == null)
        throw new ArgumentException("element should be of type ToolBarElementHost");

      base.InitializeRibbonElement(element);

      // The ribbon element follows the element assigned to the action, even after it is generated.
      Binding content = new Binding("Element");
      content.Source = this;
      host.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, content);
    }

    internal override Type GetRibbonElementType()
    {
      return typeof(ToolBarElementHost);
    }

    #endregion Burried Construction
  }
}
