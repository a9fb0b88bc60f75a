/*
 * Column holding a nullable 32-bit integer, serialized as four bytes after the presence flag.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class IntegerColumn : NullableColumn<int>
    {
        public override int GetInt32()
        {
            // Throws InvalidOperationException when the field is null.
            return TypedValue.Value;
        }

        public override void Write(int data)
        {
            TypedValue = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override int ReadValue(BinaryReader reader)
        {
            return reader.ReadInt32();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override void WriteValue(BinaryWriter writer)
        {
            writer.Write(TypedValue.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // Converts with the invariant culture: the string "42" gives 42, 3.7 rounds to 4, and
            // a value outside the Int32 range throws OverflowException.
            TypedValue = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
