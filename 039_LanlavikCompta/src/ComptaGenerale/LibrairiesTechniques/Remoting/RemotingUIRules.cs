/*
 * In remoting mode, ensures the calling thread has a WPF dispatcher synchronization context. If
 * the current context is missing or of another kind, it installs one bound to this thread's
 * dispatcher.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Remoting
{
	public static class RemotingUIRules
	{
        public static void ModifierContexteSynchronisation()
        {
            if (ApplicationBase.IsRemoting)
            {
                System.Threading.SynchronizationContext syncCtx = System.Threading.SynchronizationContext.Current;
                if (syncCtx == null || syncCtx is System.Windows.Threading.DispatcherSynchronizationContext == false)
                {
                    // Dispatcher.CurrentDispatcher creates a dispatcher for this thread if none
                    // exists yet.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Threading.DispatcherSynchronizationContext(System.Windows.Threading.Dispatcher.CurrentDispatcher));
                }
            }
        }
	}
}
