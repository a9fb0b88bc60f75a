/*
 * Lookup parameter with two display flags, both false by default.
 */
namespace Lanlavik.CFGIP.General.Tiers.Lookup
{
    public class TitreLookupParam
    {
        public bool AfficherSaisieTitre { get; set; }        

        public bool AfficherColonneLibelleListe { get; set; }
    }
}
