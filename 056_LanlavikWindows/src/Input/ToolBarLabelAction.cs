/*
 * Describes a toolbar label whose alignment and size settings are dependency properties on the
 * action itself. When a RibbonLabel is generated for it, initialization binds the label's content,
 * alignments, width and height two-way to the action's Header and these properties.
 * GetRibbonElementType reports RibbonLabel, and initialization rejects any other element. Refresh
 * only defers to the base, since the partial hook is empty.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Input.Primitives;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Input
{
  public class ToolBarLabelAction : ToolBarControlActionBase
  {

    #region Dependency Properties
	/// <summary>
	/// Defaults to Left, the same value the label binding uses as its fallback.
	/// </summary>
	public static readonly DependencyProperty HorizontalContentAlignmentProperty =
	DependencyProperty.Register("HorizontalContentAlignment", typeof (HorizontalAlignment), typeof (ToolBarLabelAction), new UIPropertyMetadata(HorizontalAlignment.Left));

	/// <summary>
	/// Defaults to Top, but the binding at initialization falls back to Center; a fallback is used
	/// only when the binding cannot produce a value.
	/// </summary>
	public static readonly DependencyProperty VerticalContentAlignmentProperty =
	DependencyProperty.Register("VerticalContentAlignment", typeof (VerticalAlignment), typeof (ToolBarLabelAction), new UIPropertyMetadata(VerticalAlignment.Top));

	/// <summary>
	/// Width and Height are registered on the action, separate from the label's own size, and reach
	/// the label only through the two-way bindings set at initialization.
	/// </summary>
	public static readonly DependencyProperty WidthProperty =
				 DependencyProperty.Register("Width", typeof(double), typeof(ToolBarLabelAction), new UIPropertyMetadata(double.PositiveInfinity));
	public static readonly DependencyProperty HeightProperty =
		 DependencyProperty.Register("Height", typeof(double), typeof(ToolBarLabelAction), new UIPropertyMetadata(double.PositiveInfinity));

    #endregion // Dependency Properties

    #region Public Properties
    /// <summary>
    /// Get or set the HorizontalContentAlignment used in toolbar
    /// </summary>
    public HorizontalAlignment HorizontalContentAlignment
    {
        get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); }
        set { SetValue(HorizontalContentAlignmentProperty, value); }
    }

    /// <summary>
    /// Get or set the VerticalContentAlignment used in toolbar
    /// </summary>
    public VerticalAlignment VerticalContentAlignment
    {
        get { return (VerticalAlignment)GetValue(VerticalContentAlignmentProperty); }
        set { SetValue(VerticalContentAlignmentProperty, value); }
    }
      public Double Width
      {
          get { return (double)GetValue(WidthProperty); }
          set { SetValue(WidthProperty, value); }
      }
      public Double Height
      {
          get { return (double)GetValue(HeightProperty); }
          set { SetValue(HeightProperty, value); }
      }
    #endregion // Public Properties

    #region Burried Construction
    /// <summary>
    /// Initialize the RibbonLabel with Bindings
    /// </summary>
    /// <param name="element">Element to initialize</param>
    internal override void InitializeRibbonElement(FrameworkElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      // The checked cast makes a wrong element type fail with an ArgumentException rather than a
      // null reference later.
      var ribbonLabel = element as RibbonLabel;

      if (ribbonLabel == null)
        throw new ArgumentException("element should be of type RibbonLabel");

      base.InitializeRibbonElement(element);
      // Marked non-focusable, so keyboard focus skips the label.
      ribbonLabel.Focusable = false;
	  // One Binding variable is reused: each binding is built, sourced from this action and
	  // applied before the next assignment replaces it.
	  Binding signature;
	  // The label's content is the action's Header; TwoWay also lets a change to the label's
	  // content flow back into Header.
	  signature = new Binding("Header");
	  signature.Source = this;
	  signature.Mode = BindingMode.TwoWay;
	  ribbonLabel.SetBinding(RibbonLabel.ContentProperty, signature);

	  signature = new Binding("HorizontalContentAlignment");
	  signature.Source = this;
	  signature.Mode = BindingMode.TwoWay;
	  // The fallback keeps the label left-aligned if the source value cannot be read.
	  signature.FallbackValue = HorizontalAlignment.Left;
	  ribbonLabel.SetBinding(RibbonLabel.HorizontalContentAlignmentProperty, signature);

	  signature = new Binding("VerticalContentAlignment");
	  signature.Source = this;
	  signature.Mode = BindingMode.TwoWay;
	  signature.FallbackValue = VerticalAlignment.Center;
	  ribbonLabel.SetBinding(RibbonLabel.VerticalContentAlignmentProperty, signature);

          // Height and Width are bound with no fallback value, unlike the alignments.
          signature = new Binding("Height");
          signature.Source = this;
          signature.Mode = BindingMode.TwoWay;
          ribbonLabel.SetBinding(RibbonLabel.HeightProperty, signature);
          signature = new Binding("Width");
          signature.Source = this;
          signature.Mode = BindingMode.TwoWay;
          ribbonLabel.SetBinding(RibbonLabel.WidthProperty, signature);

    }


    /// <summary>
    /// Return type of Visual
    /// </summary>
    /// <returns>type of Visual</returns>
    internal override Type GetRibbonElementType()
    {
      return typeof(RibbonLabel);
    }
    #endregion Burried Construction


    #region Public RefreshMethod

        public override void Refresh()
        {
            base.Refresh();
            // PartialRefresh is empty, so refreshing a label does only the base refresh.
            PartialRefresh();
        }
    #endregion Public RefreshMethod


	#region Partial Refresh

        private void PartialRefresh()
		{
		}

	#endregion

  }

}
