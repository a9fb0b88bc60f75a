/*
 * SQL join kinds, each tagged with its join keyword text, padded with a space on both sides.
 */
using Lanlavik.Data;

namespace Lanlavik.Data.SqlClient
{
    public enum JoinType
    {
        [EnumValueDescriptionAttribute("", " INNER JOIN ")]
        InnerJoin,

        [EnumValueDescriptionAttribute("", " LEFT OUTER JOIN ")]
        LeftOuterJoin,

        [EnumValueDescriptionAttribute("", " LEFT JOIN ")]
        LeftJoin
    }
}
