/*
 * Compares two strings for equality by character codes, ignoring letter case.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    static class StringUtilities
    {
        public static bool EqualsIgnoreCase(string a, string b)
        {
            // Culture rules are not applied; two nulls count as equal, one null gives false.
            return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
