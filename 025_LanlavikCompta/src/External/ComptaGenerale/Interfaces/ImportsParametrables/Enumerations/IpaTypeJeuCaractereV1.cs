/*
 * Character set used to read an import file: ANSI, ASCII or UTF-8.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaTypeJeuCaractereV1
    {
        Ansi = 0,
        Ascii = 1,
        Utf8 = 2
    }
}
