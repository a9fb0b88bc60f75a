/*
 * Holds error text, initialised to an empty string rather than null.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result
{
    public class MessageErrorValue
    {
        public string Value { get; set; } = string.Empty;
    }
}
