/*
 * Exposes an application-scoped description of the UI notifier that signals title-cache
 * invalidation; the description is created lazily on the first read of the property. The event
 * arguments carry no data, so the event itself is the whole signal.
 */
using System;
using Lanlavik.ComponentModel;


namespace Lanlavik.CFGIP.General.Tiers
{
	public static class CFGIPTiersNotifierDescriptions
	{
		private static ObjectDescription<UINotifier<InvalidationCacheTitreNotifierEventArgs>> _invalidationCacheTitreNotifierDescription;

		public static ObjectDescription<UINotifier<InvalidationCacheTitreNotifierEventArgs>> InvalidationCacheTitreNotifierDescription
		{
			get
			{
				if(_invalidationCacheTitreNotifierDescription == null)
				{
					_invalidationCacheTitreNotifierDescription = new ObjectDescription<UINotifier<InvalidationCacheTitreNotifierEventArgs>>(ObjectScope.Application);
				}

                return _invalidationCacheTitreNotifierDescription;
            }
		}

		public class InvalidationCacheTitreNotifierEventArgs : EventArgs
		{
		}
	}
}
