/*
 * Raises the Initialize and Close events of a lookup module for one parameter type, and finds the
 * manager that holds those events for a lookup, column, cell, filter adapter or property
 * descriptor. The abstract LookupEventsManager declares the events and forwards the
 * ILookupEventsManager OnInitialize and OnClose calls to subclass overrides.
 * CLRLookupEventsManager keeps plain multicast delegates, while WeakLookupEventsManager keeps
 * handlers in ViewEvent instances through WeakEventHelper. Both fill the event args from the
 * LookupManagerBase, cast its Params to TParams and raise the event with
 * manager.SelectionPropertySource as sender. LookupEvents asks the target's provider for the
 * manager stored under typeof(TModule).
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;

using System.Windows;

namespace Lanlavik.Windows.Lookups.Internal.Events
{
	/// <summary>
	/// Holds subscriptions in ordinary delegate fields, so the args object is only built when at
	/// least one handler is attached.
	/// </summary>
	internal class CLRLookupEventsManager<TParams> : LookupEventsManager<TParams>
	{
		private EventHandler<InitializeLookupModuleEventArgs<TParams>> _CLRInitialize = null;
		private EventHandler<CloseLookupModuleEventArgs<TParams>> _CLRClose = null;
		protected override void OnInitialize(LookupManagerBase manager)
		{
			if (_CLRInitialize != null)
			{
				InitializeLookupModuleEventArgs<TParams> args = new InitializeLookupModuleEventArgs<TParams>();
				// The cast fails at run time when manager.Params does not hold a TParams, so the
				// manager's params must match the module's params type.
				args.Params = (TParams)manager.Params;
				args.SourceProperty = manager.SelectionProperty;
				args.Manager = manager;
				args.IsNewParam = manager.IsNewParam;
				args.QueryParams = manager.QueryParams;
				args.CurrentTrigger = manager.CurrentTrigger;
				args.EventProvider = Owner;
				// The sender is the selection property source, not the manager; handlers reach the
				// manager through args.Manager.
				_CLRInitialize(manager.SelectionPropertySource, args);
			}
		}
		public override event EventHandler<InitializeLookupModuleEventArgs<TParams>> Initialize
		{
			add
			{
				_CLRInitialize += value;
			}
			remove
			{
				_CLRInitialize -= value;
			}
		}

		protected override void OnClose(LookupManagerBase manager)
		{
			if (_CLRClose != null)
			{
				// Close args carry no QueryParams, unlike the Initialize args.
				CloseLookupModuleEventArgs<TParams> args = new CloseLookupModuleEventArgs<TParams>();
				args.Params = (TParams)manager.Params;
				args.SourceProperty = manager.SelectionProperty;
				args.Manager = manager;
				args.IsNewParam = manager.IsNewParam;
				args.CurrentTrigger = manager.CurrentTrigger;
				args.EventProvider = Owner;
				_CLRClose(manager.SelectionPropertySource, args);

			}
		}
		public override event EventHandler<CloseLookupModuleEventArgs<TParams>> Close
		{
			add
			{
				_CLRClose += value;
			}
			remove
			{
				_CLRClose -= value;
			}
		}
	}
	internal class WeakLookupEventsManager<TParams> : LookupEventsManager<TParams>
	{
		private ViewEvent<InitializeLookupModuleEventArgs<TParams>> _weakInitialize;
		private ViewEvent<CloseLookupModuleEventArgs<TParams>> _weakClose;

		/// <summary>
		/// The trace call runs before the subscription check so that raising with no subscriber can
		/// still be recorded; it is skipped when manager is null.
		/// </summary>
		protected override void OnInitialize(LookupManagerBase manager)
		{
			if (manager != null)
			{
				TraceData.EventInvoke_IsNullEvent(_weakInitialize, manager.SelectionPropertySource, "Initialize");
			}
			if (_weakInitialize != null)
			{
				WeakEventHelper.Invoke(ref _weakInitialize, manager.SelectionPropertySource,
					new InitializeLookupModuleEventArgs<TParams>
					{
						Params = (TParams)manager.Params,
						SourceProperty = manager.SelectionProperty,
						Manager = manager,
						IsNewParam = manager.IsNewParam,
						QueryParams = manager.QueryParams,
						CurrentTrigger = manager.CurrentTrigger,
						EventProvider = Owner
					});
			}
		}
		public override event EventHandler<InitializeLookupModuleEventArgs<TParams>> Initialize
		{
			add
			{
				// The ViewEvent is created on the first subscription with Direct routing and the
				// event's name; later subscriptions are added to the stored instance.
				ViewEvent<InitializeLookupModuleEventArgs<TParams>> tmp = _weakInitialize ?? new ViewEvent<InitializeLookupModuleEventArgs<TParams>>(Lanlavik.ComponentModel.RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(WeakLookupEventsManager<TParams>), "Initialize");
				WeakEventHelper.Add(ref tmp, value);
				if (_weakInitialize == null)
					_weakInitialize = tmp;
			}
			remove
			{
				// The field is passed by reference so the helper can change or clear it when
				// handlers are removed.
				WeakEventHelper.Remove(ref _weakInitialize, value);
			}
		}

		protected override void OnClose(LookupManagerBase manager)
		{
			if (manager != null)
			{
				TraceData.EventInvoke_IsNullEvent(_weakClose, manager.SelectionPropertySource, "Close");
			}
			if (_weakClose != null)
			{
				WeakEventHelper.Invoke(ref _weakClose, manager.SelectionPropertySource,
					new CloseLookupModuleEventArgs<TParams>
					{
						Params = (TParams)manager.Params,
						SourceProperty = manager.SelectionProperty,
						Manager = manager,
						IsNewParam = manager.IsNewParam,
						CurrentTrigger = manager.CurrentTrigger,
						EventProvider = Owner
					});
			}
		}
		public override event EventHandler<CloseLookupModuleEventArgs<TParams>> Close
		{
			add
			{
				ViewEvent<CloseLookupModuleEventArgs<TParams>> tmp = _weakClose ?? new ViewEvent<CloseLookupModuleEventArgs<TParams>>(Lanlavik.ComponentModel.RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(WeakLookupEventsManager<TParams>), "Close");
				WeakEventHelper.Add(ref tmp, value);
				if (_weakClose == null)
					_weakClose = tmp;
			}
			remove
			{
				WeakEventHelper.Remove(ref _weakClose, value);
			}
		}
	}


	/// <summary>
	/// Each indexer resolves to provider.GetEvents(typeof(TModule)), so every host type shares one
	/// manager per module type, cast to LookupEventsManager&lt;TParams&gt;.
	/// </summary>
	public class LookupEvents<TModule, TParams>
	{
		public LookupEventsManager<TParams> this[Lookup lookup]
		{
			get
			{
				// Lookup and LookupHelper go through their Manager; the columns and the adapter
				// are passed directly as the provider.
				return GetCLRLookupEventsManager(lookup.Manager);
			}
		}
		public LookupEventsManager<TParams> this[LookupHelper helper]
		{
			get
			{
				return GetCLRLookupEventsManager(helper.Manager);
			}
		}
		public LookupEventsManager<TParams> this[DisplayDataLookupColumn column]
		{
			get
			{
				return GetCLRLookupEventsManager(column);
			}
		}
		public LookupEventsManager<TParams> this[ExtendedDataGridLookupColumn column]
		{
			get
			{
				return GetCLRLookupEventsManager(column);
			}
		}
		public LookupEventsManager<TParams> this[IDynamicCellBase cell]
		{
			get
			{
				// A cell that does not implement ILookupEventsProvider becomes null here, and the
				// GetEvents call then throws NullReferenceException.
				return GetCLRLookupEventsManager(cell as Providers.ILookupEventsProvider);
			}
		}
		public LookupEventsManager<TParams> this[Controls.AdvancedFilter.FilterLiteralExpressionAdapter adapter]
		{
			get
			{
				return GetCLRLookupEventsManager(adapter);
			}
		}
		public LookupEventsManager<TParams> this[InputPropertyDescriptor SourceProperty]
		{
			get
			{
				// This does the same lookup as the other indexers; the concrete manager returned
				// depends on what the descriptor's provider registered or created.
				return GetWeakLookupEventsManager(SourceProperty);
			}
		}
		private LookupEventsManager<TParams> GetCLRLookupEventsManager(Providers.ILookupEventsProvider provider)
		{
			return (LookupEventsManager<TParams>)provider.GetEvents(typeof(TModule));
		}
		private LookupEventsManager<TParams> GetWeakLookupEventsManager(Providers.ILookupEventsProvider provider)
		{
			return (LookupEventsManager<TParams>)provider.GetEvents(typeof(TModule));

		}
	}
	/// <summary>
	/// Contient les méthodes utilitaires permettant d'obtenir les évènements d'un lookup paramétrée par un type de Param 
	/// et un type de module associé ainsi que de déclencher les évènements.
	/// </summary>
	/// <remarks>
	/// Cette classe est destinée à l'usage unique des lookups.
	/// </remarks>
	public abstract class LookupEventsManager<TParams> : ILookupEventsManager
	{
		/// <summary>
		/// Copied into EventProvider on every args object the subclasses raise.
		/// </summary>
		private object _owner;
		protected abstract void OnInitialize(LookupManagerBase manager);
		protected abstract void OnClose(LookupManagerBase manager);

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
		/// <summary>
		/// Explicit interface implementation, so callers outside the class hierarchy raise events
		/// only through ILookupEventsManager.
		/// </summary>
		void ILookupEventsManager.OnInitialize(LookupManagerBase manager)
		{
			OnInitialize(manager);
		}

		/// <summary>
		/// Virtual so that each subclass can supply its own add and remove storage for the event.
		/// </summary>
		public virtual event EventHandler<InitializeLookupModuleEventArgs<TParams>> Initialize;
		void ILookupEventsManager.OnClose(LookupManagerBase manager)
		{
			OnClose(manager);
		}

		public virtual event EventHandler<CloseLookupModuleEventArgs<TParams>> Close;
	}
}
