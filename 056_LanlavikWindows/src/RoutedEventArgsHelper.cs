/*
 * Sets a routed event's source through the non-public OverrideSource method of RoutedEventArgs,
 * which is found by reflection.
 */
using System.Reflection;
using System.Windows;

namespace Lanlavik.Windows
{
    internal static class RoutedEventArgsHelper
    {
        private static MethodInfo _miRoutedEventArgsOverrideSource;

        internal static void SetOverrideSource(RoutedEventArgs eventArgs, object source)
        {
            if (_miRoutedEventArgsOverrideSource == null)
            {
                // Looked up on first use and cached in the static field for later calls.
                _miRoutedEventArgsOverrideSource = typeof(RoutedEventArgs).GetMethod("OverrideSource", BindingFlags.Instance | BindingFlags.NonPublic);
            }

            _miRoutedEventArgsOverrideSource.Invoke(eventArgs, new object[] { source });
        }
    }
}
