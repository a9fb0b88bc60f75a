/*
 * Pairs a routed event with the GradualAction that raised it, so increment handlers can read which
 * action fired; the action is set once by the internal constructors and only read afterwards.
 */
namespace Lanlavik.Windows.Controls
{
    using System.Windows;

    /// <summary>
    /// Routed event arguments for increment events
    /// </summary>
    public class IncrementRoutedEventArgs : RoutedEventArgs
    {
        private readonly GradualAction _action;

        private IncrementRoutedEventArgs()
        {
        }

        /// <summary>
        /// Delegates to the three-argument constructor with a null source.
        /// </summary>
        internal IncrementRoutedEventArgs(GradualAction action, RoutedEvent routedEvent)
            : this(action, routedEvent, null)
        {
        }

        internal IncrementRoutedEventArgs(GradualAction action, RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
            _action = action;
        }

        /// <summary>
        /// Read-only; it returns the action passed to the constructor.
        /// </summary>
        public GradualAction Action
        {
            get
            {
                return _action;
            }
        }
    }
}
