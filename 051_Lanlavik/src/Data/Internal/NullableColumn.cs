/*
 * Base for columns that hold a value type as a Nullable, where null means no value. On disk each
 * field is a boolean presence flag, followed by the payload from the subclass's ReadValue or
 * WriteValue only when the flag is true.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal abstract class NullableColumn<ColumnType> : TypedColumn<ColumnType?> where ColumnType : struct
    {
        protected internal abstract ColumnType ReadValue(BinaryReader reader);

        protected internal abstract void WriteValue(BinaryWriter writer);

        public NullableColumn()
        {
            TypedValue = null;
        }

        public override object Value
        {
            get
            {
                // A missing value is returned as DBNull.Value, the IDataRecord convention, instead
                // of a null reference.
                if (!TypedValue.HasValue)
                {
                    return DBNull.Value;
                }
                else
                {
                    return TypedValue;
                }
            }
            set
            {
                // Null and DBNull both clear the field; any other value goes to the subclass's
                // SetValue for conversion.
                if (value == null || value == DBNull.Value)
                {
                    TypedValue = null;
                }
                else
                {
                    SetValue(value);
                }
            }
        }

        internal override bool IsNull()
        {
            return TypedValue == null || !TypedValue.HasValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void Read(BinaryReader reader)
        {
            var hasValue = CheckAndReadBoolean(reader);

            // When the flag is false nothing is assigned, so the previous value stays unless Clear
            // ran first, as it does in DynamicColumnsDataRecord.Read.
            if (hasValue)
            {
                TypedValue = ReadValue(reader);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void Write(BinaryWriter writer)
        {
            var hasValue =TypedValue != null && TypedValue.HasValue;
            writer.Write(hasValue);
            if (hasValue)
            {
                WriteValue(writer);
            }
        }

        public override void Clear()
        {
            TypedValue = null;
        }
    }

}
