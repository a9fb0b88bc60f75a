/*
 * Column types with implicit values, so each number is the member's position: String is 0 and
 * Unknown is 18.
 */
namespace Lanlavik.Data
{
    public enum ColumnType
    {
        String,
        Integer,
        SmallInt,
        LongInt,
        Double,
        DateTime,
        Boolean,
        Guid,
        Blob,
        Byte,
        Decimal,
        Single,
        Object,
        DataReader,
        Reference,
        ListObjects,
        ListValues,
        TimeSpan,
        Unknown
    }
}
