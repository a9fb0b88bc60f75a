/*
 * Column holding a nullable TimeSpan, serialized as its tick count in eight bytes after the
 * presence flag.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal class TimeSpanColumn : NullableColumn<TimeSpan>
    {
        public override TimeSpan GetTimeSpan()
        {
            // Throws InvalidOperationException when the field is null.
            return TypedValue.Value;
        }

        public override void Write(TimeSpan data)
        {
            TypedValue = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override TimeSpan ReadValue(BinaryReader reader)
        {
            // Throws ArgumentNullException before touching the stream, the same as the check in
            // WriteValue.
            if (reader == null) {
                throw new ArgumentNullException("reader");
            }

            // Ticks round-trip exactly; for example, one second is 10,000,000 ticks.
            return new TimeSpan(reader.ReadInt64());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected internal override void WriteValue(BinaryWriter writer)
        {
            if (writer == null) {
                throw new ArgumentNullException("writer");
            }

            writer.Write(TypedValue.Value.Ticks);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void SetValue(object value)
        {
            // Only a boxed TimeSpan is accepted; any other type, including a string such as
            // "01:00:00", throws InvalidCastException instead of being parsed.
            TimeSpan? timespanValue = value as TimeSpan?;

            if (timespanValue != null)
            {
                TimeSpan t = timespanValue.Value;
                TypedValue = new TimeSpan(t.Ticks);
            }
            else
            {
                throw new InvalidCastException();
            }
        }
    }
}
