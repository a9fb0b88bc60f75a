/*
 * Column holding a nullable 16-bit integer, serialized as two bytes after the presence flag.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class SmallIntColumn : NullableColumn<short>
    {
        public override short GetInt16()
        {
            // Throws InvalidOperationException when the field is null.
            return TypedValue.Value;
        }

        public override void Write(short data)
        {
            TypedValue = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override short ReadValue(BinaryReader reader)
        {
            return reader.ReadInt16();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override void WriteValue(BinaryWriter writer)
        {
            writer.Write(TypedValue.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // Converts with the invariant culture: "123" gives 123 and 2.5 rounds to 2, while
            // 40000 is above Int16.MaxValue of 32767 and throws OverflowException.
            TypedValue = Convert.ToInt16(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
