/*
 * Supplies a DynamicRowPropertyDescriptor for each requested instance; when the instance is not a
 * DynamicRow, it passes a null row.
 */
using System;
using System.ComponentModel;

namespace Lanlavik.Windows.Data.PropertyDescription;

public class DynamicRowDescriptionProvider : TypeDescriptionProvider
{
    public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
    {
        return new DynamicRowPropertyDescriptor(instance as DynamicRow);
    }
}
