/*
 * Column holding a nullable Guid, serialized as its 16-byte array.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class GuidColumn : NullableColumn<Guid>
    {
        public override Guid GetGuid()
        {
            // Throws InvalidOperationException when the field is null, because Nullable.Value
            // requires a value.
            return TypedValue.Value;
        }

        public override void Write(Guid data)
        {
            TypedValue = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override Guid ReadValue(BinaryReader reader) {
            // Reads exactly the 16 bytes that ToByteArray writes, so the round trip gives back the
            // same Guid.
            var ba = reader.ReadBytes(16);
            return new Guid(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override void WriteValue(BinaryWriter writer)
        {
            writer.Write(TypedValue.Value.ToByteArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // The value goes through ToString, so both a Guid and a string in a Guid format are
            // accepted; any other text throws FormatException.
            TypedValue = new Guid(value.ToString());
        }
    }
}
