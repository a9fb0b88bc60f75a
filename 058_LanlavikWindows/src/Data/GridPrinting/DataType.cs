/*
 * Four column data types: numeric, date-time, boolean and alphanumeric.
 */
namespace Lanlavik.Windows.Data.GridPrinting
{
    public enum DataType
    {
        dtNumeric = 0,
        dtDateTime = 1,
        dtBoolean = 2,
        dtAlphanumeric = 3,
    }
}
