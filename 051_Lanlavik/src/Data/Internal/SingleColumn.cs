/*
 * Column holding a nullable 32-bit float, serialized as four bytes after the presence flag.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class SingleColumn : NullableColumn<float>
    {
        public override float GetSingle()
        {
            // Throws InvalidOperationException when the field is null.
            return TypedValue.Value;
        }

        public override void Write(float data)
        {
            TypedValue = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override float ReadValue(BinaryReader reader)
        {
            return reader.ReadSingle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override void WriteValue(BinaryWriter writer)
        {
            writer.Write(TypedValue.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // The invariant culture makes the string "1.5" parse as 1.5 whatever the thread
            // culture is; a double such as 0.1 is narrowed to the nearest float.
            TypedValue = Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
