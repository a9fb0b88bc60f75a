using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data.Internal
{
	/// <summary>
	/// Nullable double stored as 8 bytes.
	/// </summary>
	internal class DoubleColumn : NullableColumn<double>
	{
		public override double GetDouble()
		{
			// Throws InvalidOperationException when the value is null.
			return TypedValue.Value;
		}

		public override void Write(double data)
		{
			TypedValue = data;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override double ReadValue(BinaryReader reader)
		{
			return reader.ReadDouble();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override void WriteValue(BinaryWriter writer)
		{
			writer.Write(TypedValue.Value);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal override void SetValue(object value)
		{
			// Uses the invariant culture, so string input must use '.' as the decimal separator.
			TypedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}
	}
}
