/*
 * Chooses a default adapter type for each wrapped object type, and refreshes the adapters it holds
 * when the UI culture changes. The constructor subscribes to
 * LocalizedResourceManager.UICultureChanged. On each change, every adapter in the base Adapters
 * dictionary that implements IRaisePropertyChangedObject raises its culture-dependent
 * notifications. For collections, the element's own adapter type comes from the base
 * GetAdapterType. Any type that matches no collection rule falls back to EntityViewBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Lanlavik.Data;


namespace Lanlavik.Windows.Data.Internal
{
    internal class WindowsEditableAdapterFactory : EditableAdapterFactory, IWindowsEditableAdapterFactoryInternal
    {
        private readonly EventHandler _uiCultureChangedEventHandler;


        internal WindowsEditableAdapterFactory()
        {
            _uiCultureChangedEventHandler = LocalizedResourceManager_UICultureChanged;
            LocalizedResourceManager.UICultureChanged += this._uiCultureChangedEventHandler;
        }


        private void LocalizedResourceManager_UICultureChanged(object sender, EventArgs e)
        {
            foreach(IEditableAdapterBase adapter in Adapters.Values)
            {
                var dej = adapter as IRaisePropertyChangedObject;
                if(dej != null)
                {
                    dej.RaiseAllDependOnUICulture();
                }
            }
        }


        protected override Type GetDefaultAdapterType(Type wrappedObjectType)
        {
            Type collectionInterfaceType = wrappedObjectType;

            // The match is by interface name. The wrapped type must be generic here, because its
            // first generic argument becomes the PrimitiveView argument.
            if(collectionInterfaceType.GetInterface(typeof(IPrimitiveEntityInternal).Name) != null)
            {
                return typeof(PrimitiveView<>).MakeGenericType(wrappedObjectType.GetGenericArguments()[0]);
            }


            // IList<T> is looked up before ICollection<T>. A type that only has ICollection<T>,
            // such as HashSet<int>, matches none of the list branches below and ends as
            // EntityViewBase<HashSet<int>>.
            collectionInterfaceType = wrappedObjectType.GetInterface(typeof(IList<>).Name);
            if(collectionInterfaceType == null)
            {
                collectionInterfaceType = wrappedObjectType.GetInterface(typeof(ICollection<>).Name);
            }
            if(collectionInterfaceType != null && collectionInterfaceType.IsGenericType)
            {
                Type[] genericTypes = collectionInterfaceType.GetGenericArguments();
                Type elementType = genericTypes[0];

                // BindingList<T> also implements IList<T>, so it has to be tested before the IList
                // branch or it would be adapted as a simple list.
                if(typeof(BindingList<>).MakeGenericType(elementType).IsAssignableFrom(wrappedObjectType))
                {
                    throw new NotImplementedException("A BindingList is not supported");
                }
                else if(typeof(ObservableCollection<>).MakeGenericType(elementType).IsAssignableFrom(wrappedObjectType))
                {
                    // ObservableCollection<T> is an IList<T> too, so it is checked first. T is
                    // replaced by T's adapter type.
                    return typeof(ObservableView<>).MakeGenericType(GetAdapterType(elementType));
                }
                else if(typeof(IList<>).MakeGenericType(elementType).IsAssignableFrom(wrappedObjectType))
                {
                    // Simple values, including nullables, stay unwrapped. For example, List<int?>
                    // gives SimpleListPrimitive<int?>.
                    if(elementType.IsPrimitive
                        || elementType.IsEnum
                        || elementType == typeof(decimal)
                        || elementType == typeof(string)
                        || elementType == typeof(Guid)
                        || elementType == typeof(DateTime)
                        || elementType == typeof(EntityKey)

                        || (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                    {
                        return typeof(SimpleListPrimitive<>).MakeGenericType(elementType);
                    }
                    else
                    {
                        return typeof(SimpleListView<>).MakeGenericType(GetAdapterType(elementType));
                    }
                }
            }

            return typeof(EntityViewBase<>).MakeGenericType(wrappedObjectType);
        }


        void IWindowsEditableAdapterFactoryInternal.SetState(EditableAdapterFactoryState newState)
        {
            // This explicit implementation exposes the base SetState only through the internal
            // interface.
            base.SetState(newState);
        }
    }
}
