/*
 * Describes the whole view object of an entity as a pseudo-property and exposes the entity-level
 * lifecycle events: delete, edit, initialization, default values, validation and property refresh.
 * Each event is held in a lazily created ViewEvent field filled through WeakEventHelper. Most
 * IEntityInstanceProperty entry points ask GetInputPropertyDescriptorAncestors for the descriptors
 * tied to the view's runtime type. They call each descriptor's Internal method in turn, and those
 * methods cast the view and raise the local event. Preview events act as vetoes, where a handler
 * setting Handled stops the action. The other events stop the walk at the first descriptor whose
 * handler set Handled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Windows.Data.Internal;
using Lanlavik;
using Lanlavik.Data.PropertyDescription;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	public class EntityInstanceProperty<TEntity, TEntityView> : InputPropertyDescriptor, IEntityInstanceProperty
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
	{
		/// <summary>
		/// Used as the descriptor name, together with TEntityView as both owner and property type,
		/// so the descriptor stands for the view instance itself.
		/// </summary>
		internal const string EntityInstancePropertyName = "this";

		public EntityInstanceProperty()
			: base(typeof(TEntityView), EntityInstancePropertyName, typeof(TEntityView))
		{
		}

		#region Delete event

		/// <summary>
		/// Stays null until the first handler is added. The raise methods treat null as "no
		/// subscribers".
		/// </summary>
		private ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> _previewDelete;

		public event EventHandler<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> PreviewDelete
		{
			add
			{
				// The ViewEvent is built in a local and stored only if the field was still null,
				// so an existing event keeps its registrations. Preview events use tunnel routing,
				// while the action events use direct routing.
				var previewDelete = _previewDelete ?? new ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>>(RoutingStrategy.Tunnel, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(EntityInstanceProperty<TEntity, TEntityView>), "PreviewDelete");
				WeakEventHelper.Add(ref previewDelete, value);
				if (_previewDelete == null)
					_previewDelete = previewDelete;
			}
			remove { WeakEventHelper.Remove(ref _previewDelete, value); }
		}

		/// <summary>
		/// Any descriptor whose preview handler marks the event handled cancels the delete, and the
		/// remaining descriptors are not asked. Non-IEntityInstanceProperty items are skipped. An
		/// empty list allows the delete.
		/// </summary>
		bool IEntityInstanceProperty.OnPreviewDelete(object view)
		{
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					if (!property.OnPreviewDeleteInternal(view))
						return false;
				}
			}

			return true;
		}

		bool IEntityInstanceProperty.OnPreviewDeleteInternal(object view)
		{
			return OnPreviewDelete((TEntityView)view);
		}

		/// <summary>
		/// Returns true (allow) when nobody subscribed or no handler set Handled, and false when a
		/// handler set Handled.
		/// </summary>
		protected internal bool OnPreviewDelete(TEntityView view)
		{
			TraceData.EventInvoke_IsNullEvent(_previewDelete, view, this, "PreviewDelete");

			if (_previewDelete != null)
			{
				var eventArgs = new EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>(this, view);

				Invoke(ref _previewDelete, view, eventArgs);

				return !eventArgs.Handled;
			}

			return true;
		}

		#endregion

		#region Delete event

		private ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> _delete;

		public event EventHandler<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> Delete
		{
			add
			{
				var delete = _delete ?? new ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(EntityInstanceProperty<TEntity, TEntityView>), "Delete");
				WeakEventHelper.Add(ref delete, value);
				if (_delete == null)
					_delete = delete;
			}
			remove { WeakEventHelper.Remove(ref _delete, value); }
		}

		/// <summary>
		/// Stops at the first descriptor whose Delete handler set Handled. Earlier descriptors that
		/// left it unhandled have already run their handlers.
		/// </summary>
		void IEntityInstanceProperty.OnDelete(object view)
		{
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					if (property.OnDeleteInternal(view))
						break;
				}
			}
		}

		bool IEntityInstanceProperty.OnDeleteInternal(object view)
		{
			return OnDelete(view);
		}

		internal bool OnDelete(object view)
		{
			return OnDelete((TEntityView)view);
		}

		/// <summary>
		/// The meaning is the inverse of the preview method: true means handled, and the ancestor
		/// walk stops there. With no subscribers it returns false, so the walk continues.
		/// </summary>
		private bool OnDelete(TEntityView view)
		{
			TraceData.EventInvoke_IsNullEvent(_delete, view, this, "Delete");

			if (_delete != null)
			{
				EntityInstancePropertyBaseEventArgs<TEntity, TEntityView> eventArgs = new EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>(this, view);

				Invoke(ref _delete, view, eventArgs);

				return eventArgs.Handled;
			}

			return false;
		}

		#endregion

		#region Edit event

		private ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> _previewEdit;

		public event EventHandler<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> PreviewEdit
		{
			add
			{
				var previewEdit = _previewEdit ?? new ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>>(RoutingStrategy.Tunnel, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, this, "PreviewEdit");
				WeakEventHelper.Add(ref previewEdit, value);
				if (_previewEdit == null)
					_previewEdit = previewEdit;
			}
			remove { WeakEventHelper.Remove(ref _previewEdit, value); }
		}

		/// <summary>
		/// Same veto rule as PreviewDelete: the first descriptor whose handler sets Handled makes
		/// the whole call return false.
		/// </summary>
		bool IEntityInstanceProperty.OnPreviewEdit(object view)
		{
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					if (!property.OnPreviewEditInternal(view))
						return false;
				}
			}

			return true;
		}

		bool IEntityInstanceProperty.OnPreviewEditInternal(object view)
		{
			return OnPreviewEdit((TEntityView)view);
		}

		protected internal bool OnPreviewEdit(TEntityView view)
		{
			TraceData.EventInvoke_IsNullEvent(_previewEdit, view, this, "PreviewEdit");

			if (_previewEdit != null)
			{
				var eventArgs = new EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>(this, view);

				Invoke(ref _previewEdit, view, eventArgs);

				return !eventArgs.Handled;
			}

			return true;
		}

		#endregion

		#region Edit event

		private ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> _edit;

		public event EventHandler<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> Edit
		{
			add
			{
				var edit = _edit ?? new ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, this, "Edit");
				WeakEventHelper.Add(ref edit, value);
				if (_edit == null)
					_edit = edit;
			}
			remove { WeakEventHelper.Remove(ref _edit, value); }
		}

		/// <summary>
		/// OnEditInternal returns true when not handled, so the break happens when a handler did
		/// set Handled. This gives the same stop rule as Delete through an inverted return value.
		/// </summary>
		void IEntityInstanceProperty.OnEdit(object view)
		{
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					if (!property.OnEditInternal(view))
						break;
				}
			}
		}

		bool IEntityInstanceProperty.OnEditInternal(object view)
		{
			return OnEdit((TEntityView)view);
		}

		/// <summary>
		/// Returns true when there are no subscribers or the event was left unhandled. This keeps
		/// the ancestor walk in OnEdit going.
		/// </summary>
		private bool OnEdit(TEntityView view)
		{
			TraceData.EventInvoke_IsNullEvent(_edit, view, this, "Edit");

			if (_edit != null)
			{
				var eventArgs = new EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>(this, view);

				Invoke(ref _edit, view, eventArgs);

				return !eventArgs.Handled;
			}

			return true;
		}

		#endregion

		#region Initialized event

		private ViewEvent<EntityInstancePropertyInitializedEventArgs<TEntity, TEntityView>> _initialized;

		public event EventHandler<EntityInstancePropertyInitializedEventArgs<TEntity, TEntityView>> Initialized
		{
			add
			{
				var initialized = _initialized ?? new ViewEvent<EntityInstancePropertyInitializedEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, this, "Initialized");
				WeakEventHelper.Add(ref initialized, value);
				if (_initialized == null)
					_initialized = initialized;
			}
			remove { WeakEventHelper.Remove(ref _initialized, value); }
		}

		/// <summary>
		/// Stops at the first descriptor whose Initialized handler set Handled.
		/// </summary>
		void IEntityInstanceProperty.OnInitialized(object view)
		{
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					if (property.OnInitializedInternal(view))
						break;
				}
			}
		}

		bool IEntityInstanceProperty.OnInitializedInternal(object view)
		{
			return OnInitialized(view);
		}

		internal bool OnInitialized(object view)
		{
			return OnInitialized((TEntityView)view);
		}

		private bool OnInitialized(TEntityView view)
		{
			TraceData.EventInvoke_IsNullEvent(_initialized, view, this, "Initialized");

			if (_initialized != null)
			{
				var eventArgs = new EntityInstancePropertyInitializedEventArgs<TEntity, TEntityView>(this, view);

				Invoke(ref _initialized, view, eventArgs);

				return eventArgs.Handled;
			}

			return false;
		}

		#endregion

		#region SetDefaultValues event

		private ViewEvent<EntityInstancePropertySetDefaultValuesEventArgs<TEntity, TEntityView>> _setDefaultValues;

		public event EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<TEntity, TEntityView>> SetDefaultValues
		{
			add
			{
				var setDefaultValues = _setDefaultValues ?? new ViewEvent<EntityInstancePropertySetDefaultValuesEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(EntityInstanceProperty<TEntity, TEntityView>), "SetDefaultValues");
				WeakEventHelper.Add(ref setDefaultValues, value);
				if (_setDefaultValues == null)
					_setDefaultValues = setDefaultValues;
			}
			remove { WeakEventHelper.Remove(ref _setDefaultValues, value); }
		}

		/// <summary>
		/// viewIsRecordable is overwritten by every descriptor called, so its final value comes
		/// from the handling descriptor, or else from the last one reached. Example: if descriptor
		/// A leaves the event unhandled with IsRecordable true and B leaves it unhandled with
		/// false, the result is false. With no descriptors the result stays false.
		/// </summary>
		void IEntityInstanceProperty.SetDefaultValues(object view, object entity, out bool viewIsRecordable)
		{
			viewIsRecordable = false;
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					if (property.SetDefaultValuesInternal(view, entity, out viewIsRecordable))
						break;
				}
			}
		}

		bool IEntityInstanceProperty.SetDefaultValuesInternal(object view, object entity, out bool viewIsRecordable)
		{
			return OnSetDefaultValues(view, entity, out viewIsRecordable);
		}

		internal bool OnSetDefaultValues(object view, object entity, out bool viewIsRecordable)
		{
			// Both view and entity are cast directly, so an entity of the wrong type throws
			// InvalidCastException instead of being skipped.
			return OnSetDefaultValues((TEntityView)view, (TEntity)entity, out viewIsRecordable);
		}

		/// <summary>
		/// viewIsRecordable is reset before the null check, so with no subscribers it reports false
		/// and the walk continues.
		/// </summary>
		private bool OnSetDefaultValues(TEntityView view, TEntity entity, out bool viewIsRecordable)
		{
			viewIsRecordable = false;
			TraceData.EventInvoke_IsNullEvent(_setDefaultValues, view, this, "SetDefaultValues");

			if (_setDefaultValues != null)
			{
				var eventArgs = new EntityInstancePropertySetDefaultValuesEventArgs<TEntity, TEntityView>(this, view, entity);

				Invoke(ref _setDefaultValues, view, eventArgs);
				viewIsRecordable = eventArgs.IsRecordable;
				return eventArgs.Handled;
			}

			return false;
		}

		#endregion

		#region Validating event

		private ViewEvent<EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView>> _validating;

		public event EventHandler<EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView>> Validating
		{
			add
			{
				var validating = _validating ?? new ViewEvent<EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(EntityInstanceProperty<TEntity, TEntityView>), "Validating");
				WeakEventHelper.Add(ref validating, value);
				if (_validating == null)
					_validating = validating;
			}
			remove { WeakEventHelper.Remove(ref _validating, value); }
		}

		/// <summary>
		/// Business results from every descriptor reached are merged into one. Example: descriptors
		/// A and B each add one error, and B sets handled, so both errors are returned and later
		/// descriptors are not asked.
		/// </summary>
		ValidationViewResult IEntityInstanceProperty.OnValidating(object view, bool isChildInError, CultureInfo cultureInfo)
		{
			var ancestors = GetInputPropertyDescriptorAncestors(view.GetType());
			BusinessResult bizResult = new BusinessResult();

			foreach (var item in ancestors)
			{
				var property = item as IEntityInstanceProperty;

				if (property != null)
				{
					bool handled;
					ValidationViewResult result;

					result = property.OnValidatingInternal(view, isChildInError, cultureInfo, out handled);

					bizResult.Merge(result.BusinessResult);

					if (handled)
						break;
				}
			}

			return new ValidationViewResult(bizResult);
		}

		ValidationViewResult IEntityInstanceProperty.OnValidatingInternal(object view, bool isChildInError, CultureInfo cultureInfo, out bool handled)
		{
			return OnValidating(view, isChildInError, cultureInfo, out handled);
		}

		protected internal ValidationViewResult OnValidating(object view, bool isChildInError, CultureInfo cultureInfo, out bool handled)
		{
			return OnValidating((TEntityView)view, isChildInError, cultureInfo, out handled);
		}

		/// <summary>
		/// Declared virtual so derived descriptors can replace how the Validating event turns into
		/// a ValidationViewResult. With no subscribers it returns an empty BusinessResult and
		/// handled false.
		/// </summary>
		internal virtual ValidationViewResult OnValidating(TEntityView view, bool isChildInError, CultureInfo cultureInfo, out bool handled)
		{
			handled = false;
			TraceData.EventInvoke_IsNullEvent(_validating, view, this, "Validating");

			if (_validating != null)
			{
				var eventArgs = new EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView>(this, view, isChildInError, cultureInfo);

				Invoke(ref _validating, view, eventArgs);

				handled = eventArgs.Handled;

				return new ValidationViewResult(eventArgs.BusinessResult);
			}

			return new ValidationViewResult(new BusinessResult());
		}

		#endregion

		#region Validated event

		private ViewEvent<EntityInstancePropertyValidatedEventArgs<TEntity, TEntityView>> _validated;

		public event EventHandler<EntityInstancePropertyValidatedEventArgs<TEntity, TEntityView>> Validated
		{
			add
			{
				var validated = _validated ?? new ViewEvent<EntityInstancePropertyValidatedEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof(EntityInstanceProperty<TEntity, TEntityView>), "Validated");
				WeakEventHelper.Add(ref validated, value);
				if (_validated == null)
					_validated = validated;
			}
			remove { WeakEventHelper.Remove(ref _validated, value); }
		}

		/// <summary>
		/// Unlike the other entry points, this raises only this descriptor's own event and does not
		/// walk the ancestor descriptors.
		/// </summary>
		void IEntityInstanceProperty.OnValidated(object view)
		{
			TraceData.EventInvoke_IsNullEvent(_validated, view, this, "Validated");
			if (_validated != null)
			{
				var eventArgs = new EntityInstancePropertyValidatedEventArgs<TEntity, TEntityView>(this, (TEntityView)view);

				Invoke(ref _validated, view, eventArgs);
			}
		}

		#endregion

		#region Raise PropertiesChanged event

		private ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> _propertiesChanged;

		public event EventHandler<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>> PropertiesChanged
		{
			add
			{
				var propertiesChanged = _propertiesChanged ?? new ViewEvent<EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, this, "PropertiesChanged");
				WeakEventHelper.Add(ref propertiesChanged, value);
				if (_propertiesChanged == null)
					_propertiesChanged = propertiesChanged;
			}
			remove { WeakEventHelper.Remove(ref _propertiesChanged, value); }
		}

		/// <summary>
		/// The view is tested with as instead of a direct cast, so a view of another type is
		/// silently ignored here rather than throwing.
		/// </summary>
		void IEntityInstanceProperty.OnRaisePropertiesChanged(object view)
		{
			TEntityView view2 = view as TEntityView;
			if (view2 != null)
			{
				TraceData.EventInvoke_IsNullEvent(_propertiesChanged, view2, this, "PropertiesChanged");
				if (_propertiesChanged != null)
				{
					var eventArgs = new EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>(this, view2);
					Invoke(ref _propertiesChanged, view2, eventArgs);
				}
			}
		}

		#endregion

		/// <summary>
		/// Whatever the base class decides, invocation of this descriptor's Initialized event is
		/// always permitted.
		/// </summary>
		internal override bool CanInvoke(WeakEvent weakEvent, object sender)
		{
			var res = base.CanInvoke(weakEvent, sender);
			if (!res)
				res = weakEvent == _initialized;

			return res;
		}

		/// <summary>
		/// Throws on a null view. After clearing the violations it calls RaisePropertiesChanged so
		/// that observers of the view are told its state changed.
		/// </summary>
		public void ClearViolations(TEntityView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			view.Violations.Clear();
			RaisePropertiesChanged(view);
		}
		/// <summary>
		/// The view must implement IRaisePropertyChangedObject; otherwise the cast throws
		/// InvalidCastException.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RaisePropertiesChanged(TEntityView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			((IRaisePropertyChangedObject)view).RaisePropertiesChanged();
		}
	}
}
