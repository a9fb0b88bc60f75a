using Lanlavik.Data;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// The second attribute argument is the SQL text emitted for each operator; Null and NotNull
    /// take no right-hand operand.
    /// </summary>
    public enum SQLComparisonOperator
    {
        /// <summary>
        /// =
        /// </summary>
        [EnumValueDescriptionAttribute("", "=")]
        Equal,

        /// <summary>
        /// &gt;
        /// </summary>
        [EnumValueDescriptionAttribute("", ">")]
        GreaterThan,

        /// <summary>
        /// &gt;=
        /// </summary>
        [EnumValueDescriptionAttribute("", ">=")]
        GreaterThanOrEqualTo,

        /// <summary>
        /// &lt;
        /// </summary>
        [EnumValueDescriptionAttribute("", "<")]
        LessThan,

        /// <summary>
        /// &lt;=
        /// </summary>
        [EnumValueDescriptionAttribute("", "<=")]
        LessThanOrEqualTo,

        /// <summary>
        /// &lt;&gt;
        /// </summary>
        [EnumValueDescriptionAttribute("", "<>")]
        NotEqualTo,

        /// <summary>
        /// LIKE
        /// </summary>
        [EnumValueDescriptionAttribute("", "LIKE")]
        Like,

        /// <summary>
        /// IS NULL
        /// </summary>
        [EnumValueDescriptionAttribute("", "IS NULL")]
        Null,

        /// <summary>
        /// IS NOT NULL
        /// </summary>
        [EnumValueDescriptionAttribute("", "IS NOT NULL")]
        NotNull
    }
}
