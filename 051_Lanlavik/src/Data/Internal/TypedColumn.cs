/*
 * Generic column base that stores its value in the public TypedValue field and reports ColumnType
 * as InternalType.
 */
namespace Lanlavik.Data.Internal
{
    internal abstract class TypedColumn<ColumnType> : Column
    {
        public ColumnType TypedValue;

        internal abstract void SetValue(object value);

        public TypedColumn()
        {
            InternalType = typeof(ColumnType);
        }
    }

}
