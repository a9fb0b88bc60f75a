/*
 * Exposes the system double-click interval in milliseconds, read once from user32 through P/Invoke
 * and then cached.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace Lanlavik.Windows.Input
{
    public static class MouseHelper
    {
        // See http://support.microsoft.com/kb/135468 for info on
        // GetDoubleClickTime.
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern int GetDoubleClickTime();

        private static int _doubleClickTime;
        public static int DoubleClickTime
        {
            get
            {
                // Zero means "not read yet", so the native call happens on the first access and
                // the cached value serves every later one.
                if (_doubleClickTime == 0)
                {
                    _doubleClickTime = GetDoubleClickTime();
                }

                return _doubleClickTime;
            }
        }
    }
}
