/*
 * Carries a leader's names. With no attributes, Json.NET's default case-insensitive name matching
 * binds the keys nom and prenoms to these properties.
 */
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class DirigeantApiGouvV1
    {
        public string Nom { get; set; }

        public string Prenoms { get; set; }
    }
}
