/*
 * Holds a nullable byte column value, serialized as a single raw byte. SetValue converts any
 * object with Convert.ToByte under the invariant culture, so values outside 0 to 255 throw
 * OverflowException; GetByte and WriteValue expect a non-null value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data.Internal
{
	internal class ByteColumn : NullableColumn<byte>
	{
		public override void Write(byte data)
		{
			TypedValue = data;
		}

		public override byte GetByte()
		{
			return TypedValue.Value;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override byte ReadValue(BinaryReader reader)
		{
			return reader.ReadByte();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override void WriteValue(BinaryWriter writer)
		{
			writer.Write(TypedValue.Value);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal override void SetValue(object value)
		{
			TypedValue = Convert.ToByte(value, CultureInfo.InvariantCulture);
		}
	}
}
