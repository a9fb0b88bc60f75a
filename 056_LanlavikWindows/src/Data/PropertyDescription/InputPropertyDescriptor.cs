/*
 * Gives each input property a named descriptor and finds those descriptors again from a property
 * name, a dotted path or a WPF binding. A descriptor built with a name registers itself in the
 * metadata of its owner type, and a lookup walks the owner type's base classes, copying a
 * descriptor found on a base class into the owner type's metadata. A static registry holds one
 * lookup events manager per lookup module type and per descriptor, and the manager is created the
 * first time it is asked for. The typed subclass turns the untyped interface calls into its
 * abstract typed GetValue and SetValue by casting the view.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Describes an input property.
    /// </summary>
    public abstract class InputPropertyDescriptor : InputPropertyDescriptorBase, IInputPropertyDescriptor, ILookupEventsProvider
    {
        private enum GetPropertiesMode
        {
            Search = 1,
            Create
        }

        /// <summary>
        /// Shared by every descriptor instance in the process: the outer key is the lookup module
        /// type and the inner key is the descriptor itself.
        /// </summary>
        private static Dictionary<Type, Dictionary<IInputPropertyDescriptor, ILookupEventsManager>> _events = new Dictionary<Type, Dictionary<IInputPropertyDescriptor, ILookupEventsManager>>();

        /// <summary>
        /// When the module type has no entry and createIfNotExists is false, TryGetValue leaves the
        /// out value null, so the caller gets null.
        /// </summary>
        private Dictionary<IInputPropertyDescriptor, ILookupEventsManager> GetPropertiesEvents(Type lookupModuleType, bool createIfNotExists)
        {
            Dictionary<IInputPropertyDescriptor, ILookupEventsManager> chainedEventsDict;
            if (!_events.TryGetValue(lookupModuleType, out chainedEventsDict) && createIfNotExists)
            {
                chainedEventsDict = new Dictionary<IInputPropertyDescriptor, ILookupEventsManager>();
                _events.Add(lookupModuleType, chainedEventsDict);
            }

            return chainedEventsDict;
        }

        /// <summary>
        /// The indexer replaces any manager already stored for this descriptor, so registering
        /// twice does not throw the way Add would.
        /// </summary>
        void ILookupEventsProvider.RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
        {
            IInputPropertyDescriptor key = this;
            Dictionary<IInputPropertyDescriptor, ILookupEventsManager> setPropertyLookups = GetPropertiesEvents(lookupModuleType, true);
            setPropertyLookups[key] = events;
        }

        /// <summary>
        /// Does nothing when this descriptor has no manager for the module type.
        /// </summary>
        void ILookupEventsProvider.UnregisterEvents(Type lookupModuleType)
        {
            IInputPropertyDescriptor key = this;
            Dictionary<IInputPropertyDescriptor, ILookupEventsManager> t = GetPropertiesEvents(lookupModuleType, true);
            if (t == null || t.ContainsKey(key) == false)
            {
                return;
            }
            t.Remove(key);
        }

        /// <summary>
        /// The first call for a module type creates a weak event manager owned by this descriptor
        /// and stores it. Later calls return that same instance until UnregisterEvents removes it.
        /// </summary>
        ILookupEventsManager ILookupEventsProvider.GetEvents(Type lookupModuleType)
        {
            IInputPropertyDescriptor key = this;
            Dictionary<IInputPropertyDescriptor, ILookupEventsManager> t = GetPropertiesEvents(lookupModuleType, true);
            ILookupEventsManager events;

            if (!t.TryGetValue(key, out events))
            {
                events = LookupEventsProviderHelper.CreateWeakEventManager(lookupModuleType);
                events.Owner = Owner;
                t.Add(key, events);
            }

            return events;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InputPropertyDescriptor"/> class.
        /// </summary>
        public InputPropertyDescriptor(Type ownerType, string name, Type propertyType)
            : base(ownerType, name, propertyType)
        {
            // Dynamic descriptors are left out of the metadata, so they are never found by name
            // through TryGetPropertyDescriptor.
            if (!(this is IDynamicPropertyDescriptor))
                RegisterPropertyDescriptor(ownerType, this);
        }

        /// <summary>
        /// Initializes a descriptor that has no name: it is not registered in the owner type's
        /// metadata, so it is never found by name.
        /// </summary>
        protected InputPropertyDescriptor(Type ownerType, Type propertyType)
            : base(ownerType, propertyType)
        {
        }

        /// <summary>
        /// The first registration wins. If another descriptor already holds this name for the owner
        /// type, this one is not stored and lookups keep returning the earlier one.
        /// </summary>
        private static void RegisterPropertyDescriptor(Type ownerType, InputPropertyDescriptor propertyDescriptor)
        {
            EditableAdapterMetaData metaData = EditableAdapterMetaDataRepository.GetFor(ownerType);
            InputPropertyDescriptorBase descriptor;
            if (!metaData.TryGetInputPropertyDescriptor(propertyDescriptor.Name, out descriptor))
                metaData.RegisterInputPropertyDescriptor(propertyDescriptor.Name, propertyDescriptor);
        }

        #region TryGetPropertyDescriptorFromBindingExpression

        /// <summary>
        /// Looks for the owner first on the view found by BindingHelper, then on the given
        /// expression's DataItem. Only an OwnedEditableObjectBase owner is searched; any other
        /// owner, or a null expression, gives false and a null result.
        /// </summary>
        internal static bool TryGetPropertyDescriptorFromBindingExpression(BindingExpression bindingExpression, out InputPropertyDescriptor result)
        {
            if (bindingExpression != null)
            {
                BindingExpression realBindingExpression = BindingHelper.FindBindingExpressionView(bindingExpression);
                if (realBindingExpression == null)
                    realBindingExpression = bindingExpression;

                object ownerObject = BindingHelper.GetSourceItemView(realBindingExpression);
                if (!(ownerObject is OwnedEditableObjectBase))
                    ownerObject = realBindingExpression.DataItem;

                if (ownerObject is OwnedEditableObjectBase)
                    return TryGetPropertyDescriptor(ownerObject, BindingHelper.GetSourcePropertyName(realBindingExpression), out result);
            }
            result = null;
            return false;
        }

        #endregion

        #region TryGetPropertyDescriptor

        /// <summary>
        /// The instance's own metadata is checked first. A hit returns true even when the stored
        /// descriptor is not an InputPropertyDescriptor, and in that case result is null. Otherwise
        /// the search falls back to the object's runtime type.
        /// </summary>
        internal static bool TryGetPropertyDescriptor(object ownerObject, string name, out InputPropertyDescriptor result)
        {
            ITypeMetaDataProvider ownerObjectMetaProvider = ownerObject as ITypeMetaDataProvider;
            if (ownerObjectMetaProvider != null && ownerObjectMetaProvider.MetaData != null)
            {
                InputPropertyDescriptorBase descriptor;
                if (ownerObjectMetaProvider.MetaData.TryGetInputPropertyDescriptor(name, out descriptor))
                {
                    result = descriptor as InputPropertyDescriptor;
                    return true;
                }
            }

            return TryGetPropertyDescriptor(ownerObject.GetType(), name, out result);
        }

        /// <summary>
        /// Resolves a dotted path one segment at a time. For "Address.City", "Address" is looked up
        /// on ownerType and its base classes, and "City" is then looked up on that descriptor's
        /// PropertyType. A null or empty name gives false at once.
        /// </summary>
        internal static bool TryGetPropertyDescriptor(Type ownerType, string name, out InputPropertyDescriptor result)
        {
            // empty name ?
            if (string.IsNullOrEmpty(name))
            {
                result = null;
                return false;
            }

            // search recursively
            string[] names = name.Split('.');
            string propertyName = names[0];
            bool foundOnEntity = false;
            InputPropertyDescriptorBase descriptor = null;
            Type contextType = ownerType;
            // The walk stops at EditableAdapterBase, or when the base chain runs out.
            while (contextType != null && contextType != typeof(EditableAdapterBase))
            {
                // remove indexer if any
                if (propertyName.Contains('['))
                {
                    // An indexer is cut off before the lookup, so "Lines[0]" is searched as
                    // "Lines".
                    propertyName = propertyName.Substring(0, propertyName.IndexOfAny(new[] { '[' }));
                }
                EditableAdapterMetaData contextTypeMetaData = EditableAdapterMetaDataRepository.GetFor(contextType);
                Dictionary<string, InputPropertyDescriptorBase> descriptors = contextTypeMetaData.InputPropertiesDescriptor;
                // A type with no descriptor dictionary ends the whole walk; further base types are
                // not searched.
                if (descriptors == null)
                    break;
                if (descriptors.TryGetValue(propertyName, out descriptor))
                {
                    // A descriptor found on a base class is stored under the owner type, so the
                    // next lookup finds it without walking the chain again.
                    if (!ownerType.Equals(contextType))
                    {
                        // We mapped on ParentView.ThisEntity.PropertyPath, we have to store PropertyPath avoinding to iterate this context for each future usage.
                        EditableAdapterMetaData ownerTypeMetaData = EditableAdapterMetaDataRepository.GetFor(ownerType);
                        ownerTypeMetaData.RegisterInputPropertyDescriptor(propertyName, descriptor);
                    }
                    foundOnEntity = true;
                    break;
                }
                contextType = contextType.BaseType;
            }

            // For a single segment, a name that is not found leaves descriptor null, which gives a
            // null result and false. A found descriptor that is not an InputPropertyDescriptor
            // makes this cast throw InvalidCastException.
            if (names.Length == 1)
            {
                // result
                result = (InputPropertyDescriptor)descriptor;
            }
            else
            {
                // get sub property in destination view type
                if (descriptor == null)
                {
                    result = null;
                    return false;
                }
                Type propertyType;
                string subPropName;
                // For an indexed segment the next type is the element view type. For
                // "Lines[0].Amount", the ']' is at index 7, so 7 + 2 = 9 characters ("Lines[0].")
                // are removed and "Amount" is left.
                if (names[0].Contains(']'))
                {
                    var dynamicProperty = descriptor as IPropertyDescriptorTypeProvider;
                    if (dynamicProperty != null)
                    {
                        propertyType = dynamicProperty.GetViewType();
                        subPropName = name.Remove(0, names[0].IndexOfAny(new[] { ']' }) + 2);
                    }
                    else
                        throw new NotImplementedException("Descriptor of the research not property.Please contact the tools.");
                }
                else
                {
                    // For "Address.City", the 7 characters of "Address" plus the dot are removed,
                    // leaving "City".
                    propertyType = descriptor.PropertyType;
                    subPropName = name.Remove(0, propertyName.Length + 1);
                }

                // The recursive call only fills result. Its return value is not used, so the
                // method's return value says only whether the first segment was found.
                TryGetPropertyDescriptor(propertyType, subPropName, out result);
            }

            return foundOnEntity;
        }

        #endregion


        #region GetPropertyDescriptorAncestors

        /// <summary>
        /// Collects this descriptor and, for each base class of typeAncestor up to
        /// EntityViewBase&lt;&gt;, any descriptor that base class has under the same Name. A
        /// descriptor met twice is added once. Each lookup can also store a descriptor in that base
        /// type's metadata.
        /// </summary>
        protected IList<InputPropertyDescriptor> GetInputPropertyDescriptorAncestors(Type typeAncestor)
        {
            // Retourne les propertyDesriptors qui proviennent des ancêtres,
            // dans l'ordre : ce propertyDesriptor, celui de la classe "mère", et ainsi de suite.
            // Cela contribue à ce que les méthodes dans les Ancestors soient prioritaires sur elle.
            // (Sinon se serait le devoir de ceux des modules d'appeler la méthode de base)
            List<InputPropertyDescriptor> ancestorsAll = new List<InputPropertyDescriptor>();
            ancestorsAll.Add(this);
            Type baseType = typeAncestor.BaseType;
            while (baseType != null && (baseType.IsGenericType == false || !(baseType.GetGenericTypeDefinition() == typeof(EntityViewBase<>))))
            {
                InputPropertyDescriptor propertyDesriptor;
                TryGetPropertyDescriptor(baseType, Name, out propertyDesriptor);
                if (propertyDesriptor != null)
                    if (!ancestorsAll.Contains(propertyDesriptor))
                        ancestorsAll.Add(propertyDesriptor);
                baseType = baseType.BaseType;
            }
            // After the reversal the most distant ancestor comes first and this descriptor comes
            // last.
            ancestorsAll.Reverse();
            return ancestorsAll;
        }

        #endregion

        #region Invoke

        /// <summary>
        /// The event is raised only when CanInvoke allows it for this sender.
        /// </summary>
        protected void Invoke<TWeakEvent, TWeakEventArgs>(ref TWeakEvent weakEvent, object sender, TWeakEventArgs e)
                where TWeakEvent : WeakEvent<TWeakEventArgs>
                where TWeakEventArgs : WeakEventArgs
        {
            if (CanInvoke(weakEvent, sender))
            {
                WeakEventHelper.Invoke(ref weakEvent, sender, e);
            }
        }

        /// <summary>
        /// Returns true for null senders and for any sender that is not an OwnedEditableObjectBase.
        /// An OwnedEditableObjectBase sender decides for itself through CanInvokeEvents.
        /// </summary>
        internal virtual bool CanInvoke(WeakEvent weakEvent, object sender)
        {
            // Par défaut, ne passe pas les events sur les EditableAdapter
            // C'est 2 POCO ne sont pas censé être "utilisables" par le client
            // Si besoin de pouvoir gérer des events comme ceux là, il suffit de créer
            // un objet spécifique pour remplacer ces classes POCO.
            // (Par exemple pour la RechercheCollectifViewModel)
            // Dans ce cas on répond FALSE.

            // Cela a pour avantage de ne plus passer des events inutiles lors du changement d'une collection
            // des EditableAdapters, par le DefferedLoading notamment.

            Boolean result = true;
            if (result)
            {
                OwnedEditableObjectBase ownerBase = sender as OwnedEditableObjectBase;
                if (ownerBase != null)
                    result = ownerBase.CanInvokeEvents;
            }
            return result;
        }

        #endregion

        #region CheckIntegrityOfViewType

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed from builds that
        /// do not define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        internal static void CheckIntegrityOfViewType(Type viewType)
        {
            if (viewType == typeof(Data.DynamicView))
                return;

            // find ViewBase
            Type serverType = viewType;
            if (serverType.IsInterface == false)
            {
                // Walks the base classes until the name before the generic arity marker is
                // "ViewBase". For example, "ViewBase`1" becomes "ViewBase". An interface type is
                // used as it is.
                while (serverType != typeof(object) && serverType.Name.Split(Convert.ToChar("`", CultureInfo.InvariantCulture))[0] != typeof(System.Windows.Controls.ViewBase).Name)
                    serverType = serverType.BaseType;
            }
            // The first generic argument of the view base is taken as the entity type. For a view
            // of type ViewBase<Order>, this gives Order.
            Type entityType = serverType.GetGenericArguments()[0];

            // get the properties of the entity
            PropertyInfo[] entityPropertyInfos = entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            // execute the check with name of the property
            string propertyWithSameNameInViewAndEntityExpected = string.Empty;
            EditableAdapterMetaData metadata = EditableAdapterMetaDataRepository.GetFor(viewType, entityType);
            Dictionary<string, InputPropertyDescriptorBase> properties = metadata.InputPropertiesDescriptor;
            if (properties != null)
            {
                foreach (InputPropertyDescriptorBase viewStaticProp in properties.Values)
                {
                    // Checks only descriptors that are both input and entity descriptors, and
                    // skips the one named "this".
                    if (viewStaticProp.Name.Equals("this") || (viewStaticProp is IInputPropertyDescriptor) == false || (viewStaticProp is IEntityPropertyDescriptor) == false)
                        continue;
                    // Names every such descriptor that has no public instance property with the
                    // same name on the entity, joined with ", ".
                    if (entityPropertyInfos.FirstOrDefault(propertyInfo => propertyInfo.Name == viewStaticProp.Name) == null)
                    {
                        if (string.IsNullOrEmpty(propertyWithSameNameInViewAndEntityExpected))
                            propertyWithSameNameInViewAndEntityExpected = viewStaticProp.Name;
                        else
                            propertyWithSameNameInViewAndEntityExpected = propertyWithSameNameInViewAndEntityExpected + ", " + viewStaticProp.Name;
                    }
                }
            }
        }
        #endregion

        #region Owner
        /// <summary>
        /// The getter returns the descriptor itself. GetEvents uses it as the owner of each manager
        /// it creates.
        /// </summary>
        internal object Owner
        {
            get
            {
                return this;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        #endregion

    }

    /// <summary>
    /// Describes an input property that is strictly typed.
    /// </summary>
    /// <typeparam name="TEntity">Type of the entity.</typeparam>
    /// <typeparam name="TEntityView">Type of the entity view.</typeparam>
    /// <typeparam name="TPropertyValue">Type of value of property.</typeparam>
    /// <remarks>
    /// This type is used by the generated entity views
    /// </remarks>
    public abstract class InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptor, IInputPropertyDescriptor<TPropertyValue>, IInputPropertyDescriptor, IInputPropertyDescriptorValueInternal
        where TEntity : class
        where TEntityView : ViewBase<TEntity>

    {
        /// <summary>
        /// Implemented for each property to read and write the value on a strongly typed view.
        /// </summary>
        protected abstract TPropertyValue GetValue(TEntityView view);
        protected abstract void SetValue(TEntityView view, TPropertyValue value);

        /// <summary>
        /// Initializes a new instance of the <see cref="InputPropertyDescriptor{TEntity, TEntityView, TPropertyValue}"/> class.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        public InputPropertyDescriptor(string name)
            : base(typeof(TEntityView), name, typeof(TPropertyValue))
        {
        }

        /// <summary>
        /// Initializes a descriptor that has no name and is registered nowhere.
        /// </summary>
        protected InputPropertyDescriptor()
            : base(typeof(TEntityView), typeof(TPropertyValue))
        {
        }

        /// <summary>
        /// Each interface bridge casts the view to TEntityView, which throws InvalidCastException
        /// for a view of another type.
        /// </summary>
        object IInputPropertyDescriptorValueInternal.GetValue(object view)
        {
            return GetValue((TEntityView)view);
        }

        TPropertyValue IInputPropertyDescriptor<TPropertyValue>.GetValue(object view)
        {
            return GetValue((TEntityView)view);
        }

        void IInputPropertyDescriptor<TPropertyValue>.SetValue(object view, TPropertyValue value)
        {
            SetValue((TEntityView)view, value);
        }

        /// <summary>
        /// Casting a null value to a value-type TPropertyValue throws NullReferenceException.
        /// </summary>
        void IInputPropertyDescriptorValueInternal.SetValue(object view, object value)
        {
            SetValue((TEntityView)view, (TPropertyValue)value);
        }

        internal void AddDependOn<TSourceEntity, TSourceEntityView, TSourcePropertyValue>(InputPropertyDescriptor<TSourceEntity, TSourceEntityView, TSourcePropertyValue>[] sourceProperty)
            where TSourceEntity : class, TEntity
            where TSourceEntityView : ViewBase<TSourceEntity>
        {
        }

        internal void AddDependOn(params InputPropertyDescriptor[] sourcePropertyPath)
        {
        }

        internal void AddDependOnPath(params InputPropertyDescriptor[] sourcePropertyPath)
        {
        }

        /// <summary>
        /// Forwards to the typed RaiseProperty after casting the view.
        /// </summary>
        void IInputPropertyDescriptor<TPropertyValue>.RaiseProperty(object view)
        {
            RaiseProperty((TEntityView)view);
        }

        /// <summary>
        /// Raises a property change under this descriptor's Name through the view's
        /// IRaisePropertyChangedObject. A view that does not implement that interface makes the
        /// cast throw.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void RaiseProperty(TEntityView view)
        {
            if (view == null)
                throw new ArgumentNullException("view");
            ((IRaisePropertyChangedObject)view).RaisePropertyChanged(Name);
        }
    }
}
