/*
 * Parameter object carrying a single CodeNAF string for a lookup.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class CPFParams
    {
        public string CodeNAF { get; set; }
    }
}
