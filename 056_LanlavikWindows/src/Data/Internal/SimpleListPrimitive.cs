/*
 * Exposes a list of primitive values as a typed list whose item properties are always those of
 * PrimitiveView<Object>, whatever TPrimitive or the list accessors are.
 */
using System;
using System.ComponentModel;

namespace Lanlavik.Windows.Data.Internal
{
    internal class SimpleListPrimitive<TPrimitive> : ListPrimitiveView<TPrimitive>, ITypedList
    {
        #region Implémentation de ITypedList
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(PrimitiveView<Object>));
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
