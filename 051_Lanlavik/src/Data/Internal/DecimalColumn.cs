/*
 * Holds a nullable decimal column value, serialized as an Int16 count of 4 followed by the four
 * Int32 words from decimal.GetBits. ReadValue reads the count and that many words and passes them
 * to the decimal(int[]) constructor, which accepts only four. SetValue parses the value's text
 * with the current culture.
 */
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data.Internal
{
	internal class DecimalColumn : NullableColumn<decimal>
	{
		public override decimal GetDecimal()
		{
			return TypedValue.Value;
		}

		public override void Write(decimal data)
		{
			TypedValue = data;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override decimal ReadValue(BinaryReader reader)
		{
			short length = reader.ReadInt16();
			var aPecRawValues = new int[length];
			for (short i = 0; i <= length - 1; i++)
			{
				aPecRawValues[i] = reader.ReadInt32();
			}

			return new decimal(aPecRawValues);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override void WriteValue(BinaryWriter writer)
		{
			int[] bits = decimal.GetBits((decimal) TypedValue);
			writer.Write((short) 4);
			writer.Write(bits[0]);
			writer.Write(bits[1]);
			writer.Write(bits[2]);
			writer.Write(bits[3]);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal override void SetValue(object value)
		{
			TypedValue = decimal.Parse(value.ToString(), CultureInfo.CurrentCulture);
		}
	}
}
