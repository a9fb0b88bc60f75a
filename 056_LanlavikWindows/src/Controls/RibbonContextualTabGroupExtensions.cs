/*
 * Extension methods that read and write four non-public instance properties of
 * RibbonContextualTabGroup through fast accessors found by reflection. Each property has its own
 * static accessor. Whichever of its getter or setter runs first creates the accessor, and every
 * later call on any tab group reuses it. Values are unboxed to double or bool, so each property's
 * runtime type must match.
 */
using Lanlavik.Reflection;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Controls
{
    static class RibbonContextualTabGroupExtensions
    {
        #region ArrangeWidth

        /// <summary>
        /// Shared by all tab groups; null until GetArrangeWidth or SetArrangeWidth first runs.
        /// </summary>
        private static IFastPropertyAccessor _arrangeWidthAccessor;

        public static double GetArrangeWidth(this RibbonContextualTabGroup tabGroup)
        {
            if (_arrangeWidthAccessor == null)
            {
                // The lookup uses Instance and NonPublic, so only a non-public instance property
                // named ArrangeWidth is found.
                _arrangeWidthAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "ArrangeWidth", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            // The unboxing cast requires the property's value to be a double.
            return (double)_arrangeWidthAccessor.GetValue(tabGroup);
        }

        public static void SetArrangeWidth(this RibbonContextualTabGroup tabGroup, double value)
        {
            if (_arrangeWidthAccessor == null)
            {
                _arrangeWidthAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "ArrangeWidth", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            _arrangeWidthAccessor.SetValue(tabGroup, value);
        }

        #endregion

        #region ArrangeX

        /// <summary>
        /// Cached accessor for ArrangeX, created on first use by either method below.
        /// </summary>
        private static IFastPropertyAccessor _arrangeXAccessor;

        public static double GetArrangeX(this RibbonContextualTabGroup tabGroup)
        {
            if (_arrangeXAccessor == null)
            {
                _arrangeXAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "ArrangeX", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            // Unboxed as a double, like ArrangeWidth.
            return (double)_arrangeXAccessor.GetValue(tabGroup);
        }

        public static void SetArrangeX(this RibbonContextualTabGroup tabGroup, double value)
        {
            if (_arrangeXAccessor == null)
            {
                _arrangeXAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "ArrangeX", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            _arrangeXAccessor.SetValue(tabGroup, value);
        }

        #endregion

        #region DesiredWidth

        /// <summary>
        /// Cached accessor for DesiredWidth, created on first use by either method below.
        /// </summary>
        private static IFastPropertyAccessor _desiredWidthAccessor;

        public static double GetDesiredWidth(this RibbonContextualTabGroup tabGroup)
        {
            if (_desiredWidthAccessor == null)
            {
                _desiredWidthAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "DesiredWidth", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            return (double)_desiredWidthAccessor.GetValue(tabGroup);
        }

        public static void SetDesiredWidth(this RibbonContextualTabGroup tabGroup, double value)
        {
            if (_desiredWidthAccessor == null)
            {
                _desiredWidthAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "DesiredWidth", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            // Writes through the same cached accessor that GetDesiredWidth uses.
            _desiredWidthAccessor.SetValue(tabGroup, value);
        }

        #endregion

        #region ShowLabelToolTip

        /// <summary>
        /// Cached accessor for ShowLabelToolTip, created on first use by either method below.
        /// </summary>
        private static IFastPropertyAccessor _showLabelToolTipAccessor;

        public static bool GetShowLabelToolTip(this RibbonContextualTabGroup tabGroup)
        {
            if (_showLabelToolTipAccessor == null)
            {
                _showLabelToolTipAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "ShowLabelToolTip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            // The unboxing cast requires the property's value to be a bool.
            return (bool)_showLabelToolTipAccessor.GetValue(tabGroup);
        }

        public static void SetShowLabelToolTip(this RibbonContextualTabGroup tabGroup, bool value)
        {
            if (_showLabelToolTipAccessor == null)
            {
                _showLabelToolTipAccessor = PropertyAccessorHelper.GetFastAccessor(typeof(RibbonContextualTabGroup), "ShowLabelToolTip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            }
            // Writes through the same cached accessor that GetShowLabelToolTip uses.
            _showLabelToolTipAccessor.SetValue(tabGroup, value);
        }

        #endregion
    }
}
