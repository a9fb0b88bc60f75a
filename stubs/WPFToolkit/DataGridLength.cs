// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the width of a grid column, converted to and from the WPF 4 DataGridLength that the grid
// of the stand-in uses, and read from XAML text ("Auto", "*", "2*", "120") by WPF's converter.
using System;
using System.ComponentModel;
using System.Globalization;
using WpfDataGridLength = System.Windows.Controls.DataGridLength;
using WpfDataGridLengthUnitType = System.Windows.Controls.DataGridLengthUnitType;

namespace Microsoft.Windows.Controls
{
    [TypeConverter(typeof(DataGridLengthConverter))]
    public struct DataGridLength : IEquatable<DataGridLength>
    {
        private readonly WpfDataGridLength _length;

        public DataGridLength(double pixels)
            : this(pixels, DataGridLengthUnitType.Pixel)
        {
        }

        public DataGridLength(double value, DataGridLengthUnitType type)
        {
            _length = new WpfDataGridLength(value, (WpfDataGridLengthUnitType)type);
        }

        public DataGridLength(double value, DataGridLengthUnitType type, double desiredValue, double displayValue)
        {
            _length = new WpfDataGridLength(value, (WpfDataGridLengthUnitType)type, desiredValue, displayValue);
        }

        private DataGridLength(WpfDataGridLength length)
        {
            _length = length;
        }

        public static DataGridLength Auto
        {
            get { return new DataGridLength(1.0, DataGridLengthUnitType.Auto); }
        }

        public static DataGridLength SizeToCells
        {
            get { return new DataGridLength(1.0, DataGridLengthUnitType.SizeToCells); }
        }

        public static DataGridLength SizeToHeader
        {
            get { return new DataGridLength(1.0, DataGridLengthUnitType.SizeToHeader); }
        }

        public double Value
        {
            get { return _length.Value; }
        }

        public DataGridLengthUnitType UnitType
        {
            get { return (DataGridLengthUnitType)_length.UnitType; }
        }

        public double DesiredValue
        {
            get { return _length.DesiredValue; }
        }

        public double DisplayValue
        {
            get { return _length.DisplayValue; }
        }

        public bool IsAbsolute
        {
            get { return _length.IsAbsolute; }
        }

        public bool IsAuto
        {
            get { return _length.IsAuto; }
        }

        public bool IsStar
        {
            get { return _length.IsStar; }
        }

        public bool IsSizeToCells
        {
            get { return _length.IsSizeToCells; }
        }

        public bool IsSizeToHeader
        {
            get { return _length.IsSizeToHeader; }
        }

        public static implicit operator DataGridLength(double value)
        {
            return new DataGridLength(value);
        }

        /// <summary>
        /// Conversions to and from the WPF 4 length exist only in this stub, whose grid runs on the
        /// WPF 4 grid; the wrapped value passes through unchanged both ways.
        /// </summary>
        public static implicit operator WpfDataGridLength(DataGridLength length)
        {
            return length._length;
        }

        public static implicit operator DataGridLength(WpfDataGridLength length)
        {
            return new DataGridLength(length);
        }

        public static bool operator ==(DataGridLength left, DataGridLength right)
        {
            return left._length == right._length;
        }

        public static bool operator !=(DataGridLength left, DataGridLength right)
        {
            return left._length != right._length;
        }

        public bool Equals(DataGridLength other)
        {
            return _length == other._length;
        }

        public override bool Equals(object obj)
        {
            return obj is DataGridLength && Equals((DataGridLength)obj);
        }

        public override int GetHashCode()
        {
            return _length.GetHashCode();
        }

        public override string ToString()
        {
            return _length.ToString();
        }
    }

    /// <summary>Reads and writes <see cref="DataGridLength"/> as text, through WPF's own converter.</summary>
    public class DataGridLengthConverter : TypeConverter
    {
        private readonly System.Windows.Controls.DataGridLengthConverter _inner = new System.Windows.Controls.DataGridLengthConverter();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return _inner.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(DataGridLength) || _inner.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return (DataGridLength)(WpfDataGridLength)_inner.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DataGridLength)
                value = (WpfDataGridLength)(DataGridLength)value;
            return _inner.ConvertTo(context, culture, value, destinationType);
        }
    }
}
