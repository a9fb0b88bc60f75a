/*
 * Holds a single Siren string, null until it is assigned.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class RecupInfosSiren
    {
        public string Siren { get; set; }
    }
}
