/*
 * Presents a row's header display label as a string property named "Header" on a DynamicRow. Reads
 * and writes go to the header object given at construction, not to the component passed in.
 */
using System;
using System.ComponentModel;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription;

public class DynamicHeaderPropertyDescriptor : PropertyDescriptor
{
    private DynamicHeader _header;
    internal DynamicHeaderPropertyDescriptor(DynamicHeader header)
        : base("Header", null)
    {
        this._header = header;
    }

    public override bool IsReadOnly
    {
        get { return false; }
    }

    public override Type PropertyType
    {
        get { return typeof(string); }
    }

    public override object GetValue(object component)
    {
        return this._header.DisplayLabel;
    }

    public override void SetValue(object component, object value)
    {
        // The value is stored through ToString, so any object is accepted as its text form, and a
        // null value throws.
        this._header.DisplayLabel = value.ToString();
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
