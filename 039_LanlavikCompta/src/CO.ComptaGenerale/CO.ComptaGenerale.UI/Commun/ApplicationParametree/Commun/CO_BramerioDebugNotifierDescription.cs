using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Holds a single lazily created description for the debug notifier.
    /// </summary>
    public static class BramerioDebugNotifierDescription
    {
        #region Variables statiques

        private static ObjectDescription<UINotifier<EventArgs>> _bramerioDebugNotifierDescriptionDescription;

        #endregion


        #region BramerioDebugNotifierDescriptionDescription
        public static ObjectDescription<UINotifier<EventArgs>> BramerioDebugNotifierDescriptionDescription
        {
            get
            {
                // Lazy creation with no locking. Two threads arriving at once could each create an
                // instance, and the last one assigned wins.
                if (_bramerioDebugNotifierDescriptionDescription == null)
                {
                    // ObjectScope.Application is passed here.
                    _bramerioDebugNotifierDescriptionDescription = new ObjectDescription<UINotifier<EventArgs>>(ObjectScope.Application);
                }
                return _bramerioDebugNotifierDescriptionDescription;
            }
        }
        #endregion

    }
}
