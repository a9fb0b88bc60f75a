/*
 * Internal selection criteria: comparison operators whose Description holds the operator symbol,
 * logical conjunctions joining criteria, and which file time to compare.
 */
using System.ComponentModel;

namespace Lanlavik.IO.Ionic
{
    internal enum ComparisonOperator
    {
        [Description(">")]
        GreaterThan = 0,
        [Description(">=")]
        GreaterThanOrEqualTo = 1,
        [Description("<")]
        LesserThan = 2,
        [Description("<=")]
        LesserThanOrEqualTo = 3,
        [Description("=")]
        EqualTo = 4,
        [Description("!=")]
        NotEqualTo = 5
    }

    internal enum LogicalConjunction
    {
        NONE = 0,
        AND = 1,
        OR = 2,
        XOR = 3
    }

    internal enum WhichTime
    {
        atime = 0,
        mtime = 1,
        ctime = 2
    }
}
