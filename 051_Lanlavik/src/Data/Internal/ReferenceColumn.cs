/*
 * Base for columns that hold a reference type, where a null reference means no value. Each field
 * is written as a presence flag, followed by the subclass's payload only when the reference is not
 * null.
 */
using System;
using System.IO;

namespace Lanlavik.Data.Internal
{
    internal abstract class ReferenceColumn<ColumnType> : TypedColumn<ColumnType> where ColumnType : class
    {
        protected abstract ColumnType ReadValue(BinaryReader reader);
        protected abstract void WriteValue(BinaryWriter writer);

        public override void Clear()
        {
            TypedValue = null;
        }

        public override object Value
        {
            get
            {
                // A null reference is returned as DBNull.Value, the same as in NullableColumn.
                if (TypedValue == null)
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
                // Null and DBNull both clear the field, so SetValue never receives either of them.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void Read(BinaryReader reader)
        {
            var hasValue = Column.CheckAndReadBoolean(reader);
            // A false flag leaves TypedValue untouched; the record clears its columns before each
            // read.
            if (hasValue)
            {
                TypedValue = ReadValue(reader);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal override void Write(BinaryWriter writer)
        {
            // The flag and the payload test the same condition, which keeps Write and Read in
            // step.
            writer.Write(TypedValue != null);
            if (TypedValue != null)
            {
                WriteValue(writer);
            }
        }

        internal override bool IsNull()
        {
            return TypedValue == null;
        }
    }

}
