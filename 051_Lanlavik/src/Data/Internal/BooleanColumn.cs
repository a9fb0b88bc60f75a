/*
 * Holds a nullable boolean column value, serialized as the one byte BinaryWriter writes for a
 * bool. SetValue accepts any object that Convert.ToBoolean can convert under the invariant
 * culture, and GetBoolean and WriteValue expect the value to be non-null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data.Internal
{
	internal class BooleanColumn : NullableColumn<bool>
	{
		public override void Write(bool data)
		{
			TypedValue = data;
		}

		public override bool GetBoolean()
		{
			return TypedValue.Value;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override bool ReadValue(BinaryReader reader)
		{
			return reader.ReadBoolean();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override void WriteValue(BinaryWriter writer)
		{
			writer.Write(TypedValue.Value);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal override void SetValue(object value)
		{
			TypedValue = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}
	}
}
