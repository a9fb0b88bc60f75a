/*
 * Column holding a nullable 64-bit integer, serialized as eight bytes after the presence flag.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class LongIntColumn : NullableColumn<long>
    {
        public override long GetInt64()
        {
            // Throws InvalidOperationException when the field is null.
            return TypedValue.Value;
        }

        public override void Write(long data)
        {
            TypedValue = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override long ReadValue(BinaryReader reader)
        {
            return reader.ReadInt64();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override void WriteValue(BinaryWriter writer)
        {
            writer.Write(TypedValue.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // Converts with the invariant culture: "9000000000" gives 9000000000, which fits in
            // Int64 but not in Int32, and text that is not an integer throws FormatException.
            TypedValue = Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
