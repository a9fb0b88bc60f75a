/*
 * Wraps the error text in a nested MessageErrorValue object.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result
{
    public class MessageError
    {
        public MessageErrorValue Message { get; set; }
    }
}
