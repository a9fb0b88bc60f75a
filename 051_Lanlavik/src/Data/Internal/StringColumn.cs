/*
 * Column holding a string, where a null reference means no value.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class StringColumn : ReferenceColumn<String>
    {
        public override string GetString()
        {
            return TypedValue;
        }

        public override void Write(string data)
        {
            TypedValue = data;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // Values that are not strings are turned into text with the invariant culture, so 1.5
            // is stored as "1.5" in every culture.
            TypedValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected override void WriteValue(BinaryWriter writer)
        {
            // BinaryWriter writes a length prefix before the UTF-8 bytes, and ReadString uses that
            // prefix to find where the string ends.
            writer.Write(TypedValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected override string ReadValue(BinaryReader reader)
        {
            return reader.ReadString();
        }
    }
}
