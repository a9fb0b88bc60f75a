/*
 * Wraps an integer count in a Value property for ResultDto.Treated.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result
{
    public class Treated
    {
        public int Value { get; set; }
    }
}
