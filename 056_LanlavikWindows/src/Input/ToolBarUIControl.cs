using Microsoft.Windows.Controls.Ribbon;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Input
{

    /// <summary>
    /// Represents a element from the ToolBar Controls collection whith a UI souce.
    /// This component implements the IRibbonControl interface to be compatible with Microsoft Ribbon components
    /// </summary>
    public class ToolBarUIControl : Control, IRibbonControl
    {
        #region Properties

        #region Control

        /// <summary>
        /// Control Dependency Property
        /// </summary>
        public static readonly DependencyProperty ControlProperty =
            DependencyProperty.Register("Control", typeof(UIControl), typeof(ToolBarUIControl),
                new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the Control attached  to the current object
        /// </summary>
        public UIControl Control
        {
            // Returns null until a UIControl is assigned, since the property is registered with a
            // null default.
            get { return (UIControl)GetValue(ControlProperty); }
            set { SetValue(ControlProperty, value); }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBarUIControl"/> class.
        /// </summary>
        public ToolBarUIControl()
        {
        }

        /// <summary>
        /// Points the default style key at this type so WPF looks up a theme style made for
        /// ToolBarUIControl rather than the one for Control.
        /// </summary>
        static ToolBarUIControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarUIControl), new FrameworkPropertyMetadata(typeof(ToolBarUIControl)));
        }

        #endregion
    }
}
