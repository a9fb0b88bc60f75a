/*
 * Maps each lookup module type to its events manager for one owner, creating a CLR manager the
 * first time a module type is requested. Static helpers find a module's params type through its
 * static ParamsType property and build the generic managers by reflection. They also cache one
 * LookupEvents instance per module type and copy a provider's manager onto a lookup manager.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Lookups.Internal.Events.Providers
{
	internal class LookupEventsProvider : ILookupEventsProvider
	{
		private object _owner = null;
		public object Owner
		{
			get
			{
				return _owner;
			}
			set
			{
				_owner = value;
			}
		}

		private Dictionary<Type, ILookupEventsManager> _eventsOnLookupModules = new Dictionary<Type, ILookupEventsManager>();
		public void RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
		{
			// Assigning through the indexer replaces any manager already stored for that type
			// instead of throwing.
			_eventsOnLookupModules[lookupModuleType] = events;
		}
		public void UnregisterEvents(Type lookupModuleType)
		{
			// Unregistering a type that was never registered does nothing.
			if (_eventsOnLookupModules.ContainsKey(lookupModuleType))
			{
				_eventsOnLookupModules.Remove(lookupModuleType);
			}
		}

		public ILookupEventsManager GetEvents(Type lookupModuleType)
		{
			ILookupEventsManager result = null;
			// On a miss, the new manager receives this provider's Owner and is stored, so later
			// calls and all subscribers share the same instance.
			if (!_eventsOnLookupModules.TryGetValue(lookupModuleType, out result))
			{
				result = LookupEventsProviderHelper.CreateCLREventManager(lookupModuleType);
				result.Owner = Owner;
				_eventsOnLookupModules.Add(lookupModuleType, result);
			}
			return result;
		}

	}

	internal static class LookupEventsProviderHelper
	{

		public static ILookupEventsManager CreateWeakEventManager(Type lookupModuleType)
		{
			Type paramType = GetLookupModuleParamType(lookupModuleType);
			// MakeGenericType throws ArgumentNullException when no params type was found.
			return (ILookupEventsManager)Activator.CreateInstance(typeof(WeakLookupEventsManager<>).MakeGenericType(paramType));
		}
		public static ILookupEventsManager CreateCLREventManager(Type lookupModuleType)
		{
			Type paramType = GetLookupModuleParamType(lookupModuleType);
			return (ILookupEventsManager)Activator.CreateInstance(typeof(CLRLookupEventsManager<>).MakeGenericType(paramType));
		}
		private static Dictionary<Type, Type> _bufferLookupModuleParamType = new Dictionary<Type, Type>();

		public static Type GetLookupModuleParamType(Type lookupModuleType)
		{
			Type paramType = null;
			if (!_bufferLookupModuleParamType.TryGetValue(lookupModuleType, out paramType))
			{
				System.Reflection.PropertyInfo prop = null;
				// Walks from the module type up its base types until one exposes ParamsType, which
				// is read with a null target and so must be static.
				for (Type currentType = lookupModuleType; currentType != null; currentType = currentType.BaseType)
				{
					prop = currentType.GetProperty("ParamsType");
					if (prop != null)
					{
						// When ParamsType returns something other than a Type, null is cached;
						// when no type has the property, nothing is cached and null is returned.
						paramType = prop.GetValue(null, null) as Type;
						_bufferLookupModuleParamType.Add(lookupModuleType, paramType);
						break;
					}
				}
			}
			return paramType;
		}






		/// <summary>
		/// The cache is keyed only by the module type, so a later call with the same module and a
		/// different TParams gets null from the `as` cast.
		/// </summary>
		private static Dictionary<Type, object> _events = new Dictionary<Type, object>();
		public static LookupEvents<TLookupModule, TParams> GetEvents<TLookupModule, TParams>()
		{
			Type currentType = typeof(TLookupModule);
			if (_events.ContainsKey(currentType))
			{
				return _events[currentType] as LookupEvents<TLookupModule, TParams>;
			}
			else
			{
				LookupEvents<TLookupModule, TParams> result = new LookupEvents<TLookupModule, TParams>();
				_events.Add(currentType, result);
				return result;
			}
		}

		public static void CopyLookupEventsOnLookupManager(LookupManagerBase manager, ILookupEventsProvider provider)
		{
			// Only kinds that carry a module get events; the provider's manager instance is
			// registered on the lookup manager, so handlers attached through the provider fire for
			// this lookup.
			ILookupKindWithModule kindWithModule = manager.Kind as ILookupKindWithModule;
			if (kindWithModule != null)
			{
				if (provider != null)
				{
					Type moduleType = kindWithModule.ModuleType;
					ILookupEventsManager events = provider.GetEvents(moduleType);
					if (events != null)
					{
						((ILookupEventsProvider)manager).RegisterEvents(moduleType, events);
					}
				}
			}
		}


	}
}
