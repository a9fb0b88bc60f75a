using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
  /// <summary>
  /// Tool bar action that shows a <see cref="UIControl"/> (a lookup, a quality selector...) in the ribbon.
  /// </summary>
  public class ToolBarUIControlAction : ToolBarControlActionBase
  {
    #region Dependency Properties

    /// <summary>
    /// Identifies the <see cref="Control"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ControlProperty =
      DependencyProperty.Register("Control", typeof(UIControl), typeof(ToolBarUIControlAction), new UIPropertyMetadata(null));

    #endregion // Dependency Properties

    #region Public Properties

    /// <summary>
    /// Gets or sets the control shown in the ribbon.
    /// </summary>
    public UIControl Control
    {
      get { return (UIControl)GetValue(ControlProperty); }
      set { SetValue(ControlProperty, value); }
    }

    #endregion // Public Properties

    #region Burried Construction

    internal override void InitializeRibbonElement(FrameworkElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      var toolBarUIControl = element as ToolBarUIControl;
      if (toolBarUIControl == null)
        throw new ArgumentException("element should be of type ToolBarUIControl");

      base.InitializeRibbonElement(element);

      // The ribbon element follows the control assigned to the action, even after it is generated.
      Binding control = new Binding("Control");
      control.Source = this;
      toolBarUIControl.SetBinding(ToolBarUIControl.ControlProperty, control);
    }

    internal override Type GetRibbonElementType()
    {
      return typeof(ToolBarUIControl);
    }

    #endregion Burried Construction
  }
}
