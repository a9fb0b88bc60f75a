/*
 * Exposes three fixed strings, each value identical to its field name, with no dotted prefix.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class CategoriesRevenus
    {
        public static readonly string BA = "BA";
        public static readonly string BIC = "BIC";
        public static readonly string BNC = "BNC";
    }
}
