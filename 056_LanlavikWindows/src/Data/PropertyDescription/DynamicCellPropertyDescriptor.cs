/*
 * Exposes one dynamic cell's value as a bindable property of a DynamicRow. The property name is
 * the cell's binding property name. Reads and writes go to the cell whatever component is passed,
 * and read-only state comes from the cell. The reported property type is derived from the cell's
 * data type.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.PropertyDescription;

public class DynamicCellPropertyDescriptor : PropertyDescriptor
{
    private readonly IDynamicCellBase _cell;
    public DynamicCellPropertyDescriptor(IDynamicCellBase cell)
        : base(cell.BindingPropertyName, null)
    {
        _cell = cell;
    }

    public override object GetValue(object component)
    {
        return _cell.Value;
    }

    public override void SetValue(object component, object value)
    {
        _cell.Value = value;
    }

    public override bool IsReadOnly
    {
        get { return _cell.IsReadOnly; }
    }

    public override Type PropertyType
    {
        get
        {
            // Maps each cell data type to the CLR type reported to binders. Numeric, boolean and
            // date-time types become nullable so an empty cell can bind.
            switch (_cell.CellType)
            {
                case DynamicDataType.Boolean: return typeof(bool?);
                case DynamicDataType.DateTime: return typeof(DateTime?);
                case DynamicDataType.Decimal: return typeof(decimal?);
                case DynamicDataType.Double: return typeof(double?);
                // Hour values are reported as decimal, the same as Decimal.
                case DynamicDataType.Hour: return typeof(decimal?);
                case DynamicDataType.Integer: return typeof(int?);
                // String, Char, Date and Time cells all bind as plain strings, so date and time
                // cells are not reported as DateTime.
                case DynamicDataType.String:
                case DynamicDataType.Char:
                case DynamicDataType.Date:
                case DynamicDataType.Time: return typeof(string);
                case DynamicDataType.TypedEnum: return typeof(Enum);
                case DynamicDataType.TypedEntity: return typeof(Guid);
                case DynamicDataType.Multi: return typeof(IList);
                // Any data type not listed yields a null property type.
                default: return null;
            }
        }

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

    /// <summary>
    /// Lets code in this assembly get back from the descriptor to the cell it wraps.
    /// </summary>
    internal IDynamicCellBase Cell
    {
        get { return _cell; }
    }
}
