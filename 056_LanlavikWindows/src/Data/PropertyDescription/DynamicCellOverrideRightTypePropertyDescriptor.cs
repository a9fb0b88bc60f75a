/*
 * Exposes a cell's override right type as an extra property of a DynamicRow for component-model
 * binding. The name is the cell's binding property name plus a fixed suffix, so it sits beside the
 * cell's value property without a name clash. Reads and writes go straight to the cell and ignore
 * the component passed in.
 */
using System;
using System.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription;

public class DynamicCellOverrideRightTypePropertyDescriptor : PropertyDescriptor
{
    private IDynamicCellBase _cell;
    public DynamicCellOverrideRightTypePropertyDescriptor(IDynamicCellBase cell)
        : base(string.Concat(cell.BindingPropertyName, "_DynamicCellOverrideRightType"), null)
    {
        this._cell = cell;
    }

    public override object GetValue(object component)
    {
        return _cell.DynamicCellOverrideRightType;
    }

    public override void SetValue(object component, object value)
    {
        // The value is unboxed straight to RightType, so a null or a value of any other type
        // throws here instead of being stored.
        _cell.DynamicCellOverrideRightType = (RightType)value;
    }

    public override bool IsReadOnly
    {
        get { return false; }
    }

    public override Type PropertyType
    {
        get { return typeof(RightType); }
    }

    public override bool ShouldSerializeValue(object component)
    {
        throw new NotSupportedException();
    }

    public override bool CanResetValue(object component)
    {
        throw new NotSupportedException();
    }

    public override void ResetValue(object component)
    {
        throw new NotSupportedException();
    }

    public override Type ComponentType
    {
        get { return typeof(DynamicRow); }
    }
}
