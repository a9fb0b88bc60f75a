/*
 * Names the two parametrage types as upper-case strings, "GENERAL" and "AGRICOLE".
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class ParametragesTypes
    {
        public static readonly string General = "GENERAL";
        public static readonly string Agricole = "AGRICOLE";
    }
}
