/*
 * Registers, removes and finds ILookupEventsManager instances keyed by lookup module type.
 */
using System;

namespace Lanlavik.Windows.Lookups.Internal.Events.Providers
{
  /// <summary>
  /// Events provider contract.
  /// </summary>
  internal interface ILookupEventsProvider
  {
    void RegisterEvents(Type lookupModuleType, ILookupEventsManager events);
    void UnregisterEvents(Type lookupModuleType);
    /// <summary>
    /// Uses the same module-type key as registration.
    /// </summary>
    ILookupEventsManager GetEvents(Type lookupModuleType);
  }
}
