/*
 * Represents a vertical separator on a ribbon toolbar and supplies ToolBarVerticalSeparator
 * elements for it. InitializeRibbonElement only checks the element type before the base setup.
 * Through IMinimizedToolBarControlAction the action also hands out one separate separator for the
 * minimized ribbon, which is created on the first request and kept in a dependency property.
 */
using System;
using System.Windows;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{

    #region ToolBarVerticalSeparatorAction
    /// <summary>
    /// A ToolBarControlAction representing a vertical separator on a RibbonTab
    /// </summary>
    public class ToolBarVerticalSeparatorAction : ToolBarControlActionBase, IMinimizedToolBarControlAction
    {
        public override void Refresh()
        {
            base.Refresh();

            PartialRefresh();
        }

        private void PartialRefresh()
        {
        }

        internal override Type GetRibbonElementType()
        {
            return typeof(Lanlavik.Windows.Controls.ToolBarVerticalSeparator);
        }

        /// <summary>
        /// Throws ArgumentNullException for null and ArgumentException for any other element type;
        /// a valid separator gets only the base setup.
        /// </summary>
        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            ToolBarVerticalSeparator ribbonSeparator = element as ToolBarVerticalSeparator;
            if (ribbonSeparator == null)
            {
                throw new ArgumentException("element should be of type ToolBarVerticalSeparator");
            }

            base.InitializeRibbonElement(element);
        }

        /// <summary>
        /// Holds the cached minimized separator; it stays null until the first
        /// GetMinimizedRibbonControl call.
        /// </summary>
        internal static readonly DependencyProperty MinimizedToolBarVerticalSeparatorProperty = DependencyProperty.Register(
          "MinimizedToolBarVerticalSeparator",
          typeof(ToolBarVerticalSeparator),
          typeof(ToolBarVerticalSeparatorAction),
          new UIPropertyMetadata(null));

        internal ToolBarVerticalSeparator MinimizedToolBarVerticalSeparator
        {
            get { return (ToolBarVerticalSeparator)GetValue(MinimizedToolBarVerticalSeparatorProperty); }
            set { SetValue(MinimizedToolBarVerticalSeparatorProperty, value); }
        }

        /// <summary>
        /// Creates the minimized separator on the first call and caches it, so every later call
        /// returns the same instance. A caller removing it from the minimized ribbon therefore
        /// finds the object it added earlier.
        /// </summary>
        FrameworkElement IMinimizedToolBarControlAction.GetMinimizedRibbonControl()
        {
            if (MinimizedToolBarVerticalSeparator == null)
            {
                this.MinimizedToolBarVerticalSeparator = new ToolBarVerticalSeparator();
            }

            return this.MinimizedToolBarVerticalSeparator;
        }
    }
    #endregion
}
