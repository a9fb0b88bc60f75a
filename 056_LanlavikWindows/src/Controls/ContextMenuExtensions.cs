using System.Reflection;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Extension to add some functionnalities to <see cref="System.Windows.Controls.ContextMenu"/> such as destroying popup.
    /// </summary>
    internal static class ContextMenuExtensions
    {
        //Popup: original HwndSource destroy method
        private static MethodInfo _miDestroyWindow;

        //Context Parent Popup Field, use to destroy without event cascade
        private static FieldInfo _fiParentPopup;

        /// <summary>
        /// Tears down the menu's popup window directly through private framework members, without
        /// going through the close events.
        /// </summary>
        public static void DestroyPopup(this ContextMenu contextMenu)
        {
            #region Retreive Property information

            if (_miDestroyWindow == null)
            {
                // Reflection lookups are cached in static fields; if a private member is not found
                // the field stays null and the call below throws.
                _miDestroyWindow = typeof(Popup).GetMethod("DestroyWindow", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            if (_fiParentPopup == null)
            {
                _fiParentPopup = typeof(ContextMenu).GetField("_parentPopup", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            #endregion

            Popup parentPopup = _fiParentPopup.GetValue(contextMenu) as Popup;
            if (parentPopup != null)
            {
                _miDestroyWindow.Invoke(parentPopup, new object[] { });
            }
        }
    }
}
