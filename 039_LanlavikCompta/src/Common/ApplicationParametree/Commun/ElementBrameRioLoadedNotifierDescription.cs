/*
 * Holds two application-scoped notifier descriptions, created lazily on first read: one for the
 * loaded notification and one for the cleared notification. Both are raised by
 * ElementBrameRioDataProvider. The loaded notification carries its own argument type, while the
 * cleared notification uses plain WeakEventArgs.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using Lanlavik.ComponentModel;

    /// <summary>
    /// Has no members; it gives the loaded notification a type distinct from plain WeakEventArgs.
    /// </summary>
    public class ElementBrameRioLoadedEventArgs : WeakEventArgs
    {
    }

    public static class ElementBrameRioLoadedNotifierDescriptions
    {
        private static ObjectDescription<UINotifier<ElementBrameRioLoadedEventArgs>> _elementBrameRioLoadedNotifierDescription;

        /// <summary>
        /// Subscribers must read this same description instance as the provider to receive its
        /// notifications.
        /// </summary>
        public static ObjectDescription<UINotifier<ElementBrameRioLoadedEventArgs>> ElementBrameRioLoadedNotifierDescription
        {
            get
            {
                if (_elementBrameRioLoadedNotifierDescription == null)
                {
                    _elementBrameRioLoadedNotifierDescription =
                        new ObjectDescription<UINotifier<ElementBrameRioLoadedEventArgs>>(
                            ObjectScope.Application);
                }

                return _elementBrameRioLoadedNotifierDescription;
            }
        }

        private static ObjectDescription<UINotifier<WeakEventArgs>> _elementBrameRioClearedNotifierDescription;

        public static ObjectDescription<UINotifier<WeakEventArgs>> ElementBrameRioClearedNotifierDescription
        {
            get
            {
                if (_elementBrameRioClearedNotifierDescription == null)
                {
                    _elementBrameRioClearedNotifierDescription =
                        new ObjectDescription<UINotifier<WeakEventArgs>>(
                            ObjectScope.Application);
                }

                return _elementBrameRioClearedNotifierDescription;
            }
        }
    }
}
