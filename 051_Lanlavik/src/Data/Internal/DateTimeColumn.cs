/*
 * Holds a nullable DateTime column value, serialized as its Int64 Ticks and rebuilt with the
 * DateTime(long) constructor, so the Kind comes back as Unspecified. SetValue converts with
 * Convert.ToDateTime under the invariant culture; the getter and WriteValue expect a non-null
 * value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data.Internal
{
	internal class DateTimeColumn : NullableColumn<DateTime>
	{
		public override DateTime GetDateTime()
		{
			return TypedValue.Value;
		}

		public override void Write(DateTime data)
		{
			TypedValue = data;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override DateTime ReadValue(BinaryReader reader)
		{
			return new DateTime(reader.ReadInt64());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal override void WriteValue(BinaryWriter writer)
		{
			writer.Write(TypedValue.Value.Ticks);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal override void SetValue(object value)
		{
			TypedValue = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
		}
	}
}
