/*
 * Lookup parameter with one flag, OuvertureDansListePartenaires, false by default.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class TypePartenaireParams
    {
        public bool OuvertureDansListePartenaires { get; set; }
    }
}
