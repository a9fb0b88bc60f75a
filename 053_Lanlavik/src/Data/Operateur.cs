/*
 * Logical connectors AND and OR, each tagged with its own keyword text.
 */
namespace Lanlavik.Data
{
    public enum Operateur
    {
        [EnumValueDescriptionAttribute("", "AND")]
        AND,

        [EnumValueDescriptionAttribute("", "OR")]
        OR

    }
}
