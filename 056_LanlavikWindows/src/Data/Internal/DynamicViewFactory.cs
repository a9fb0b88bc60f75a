/*
 * Chooses the adapter type used to wrap a list object, and falls back to the base factory for any
 * other object.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.Collections;

namespace Lanlavik.Windows.Data.Internal
{
    internal class DynamicViewFactory : WindowsEditableAdapterFactory
    {
        protected override Type GetDefaultAdapterType(Type wrappedObjectType)
        {
            Type InterfaceList = wrappedObjectType.GetInterface(typeof(IList<>).Name);
            if ((InterfaceList != null) && InterfaceList.IsGenericType)
            {
                // The element type decides the adapter: List<DynamicEntity> gets
                // DynamicListView<DynamicView>, and any other list, such as List<int>, gets
                // SimpleListPrimitive<int>.
                Type argType1 = InterfaceList.GetGenericArguments()[0];
                if (argType1 == typeof(DynamicEntity))
                {
                    return typeof(DynamicListView<DynamicView>);
                }
                if (typeof(IList<>).MakeGenericType(argType1).IsAssignableFrom(wrappedObjectType))
                {
                    return typeof(SimpleListPrimitive<>).MakeGenericType(argType1);
                }
            }
            return base.GetDefaultAdapterType(wrappedObjectType);
        }
    }
}
