/*
 * Looks up and caches reflection handles for non-public members: the private _popup field and
 * UpdateToolTip method of RibbonDropDownButton, and the _parent field of Visual. Each property
 * resolves its member on first read, stores it in a static field shared across all callers, and
 * returns the cached handle afterwards.
 */
using System.Windows;
using System.Windows.Media;
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Security.Permissions;
using System.Reflection;


namespace Lanlavik.Windows.Input.InternalHelper
{
    class ExtendedRibbonDropDownHelper
    {
        internal static FieldInfo PopupFieldInfo
        {
            get
            {
                if (_popupFieldInfo == null)
                {
                    // GetField returns null if no such field is found, so the cache stays null and
                    // the lookup repeats on every read.
                    _popupFieldInfo = typeof(RibbonDropDownButton).GetField("_popup", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return _popupFieldInfo;
            }
        }
        private static FieldInfo _popupFieldInfo;

        internal static MethodInfo UpdateToolTipMethodInfo
        {
            get
            {
                if (_updateToolTipMethodInfo == null)
                {
                    _updateToolTipMethodInfo = typeof(RibbonDropDownButton).GetMethod("UpdateToolTip", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return _updateToolTipMethodInfo;
            }
        }
        private static MethodInfo _updateToolTipMethodInfo;

        internal static FieldInfo VisualParentFieldInfo
        {
            get
            {
                if (_visualParentFieldInfo == null)
                {
                    // Because this is resolved on Visual, the handle works for any visual, not
                    // only ribbon controls.
                    _visualParentFieldInfo = typeof(Visual).GetField("_parent", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return _visualParentFieldInfo;
            }
        }
        private static FieldInfo _visualParentFieldInfo;
    }
}
