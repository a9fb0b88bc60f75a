/*
 * Builds a SQL query hint clause, " OPTION(...)", from SqlOption values, each turned into text by
 * EnumHelper.GetDataValue.
 */
using System.Linq;

namespace Lanlavik.Data
{
    [EnumDescription("SqlOption")]
    public enum SqlOption { [EnumValueDescription("RECOMPILE", "RECOMPILE")] Recompile = 0 }

    public static class SqlOptionQueryHelper
    {
        public static string CreerClause(params SqlOption[] options)
        {
            // The leading space lets the clause be appended directly to existing query text.
            return $" OPTION({string.Join(", ", options.Select(o => EnumHelper.GetDataValue(o)))})";
        }
    }
}
