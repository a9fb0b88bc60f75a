/*
 * Holds one settable DuplicationDecoupeUI, the parameter type that
 * ContexteSaisieDuplicationDecoupe wraps.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class ParametreSaisieDuplicationDecoupe
    {
        public DuplicationDecoupeUI InfoDuplicationDecoupe { get; set; }
    }
}
