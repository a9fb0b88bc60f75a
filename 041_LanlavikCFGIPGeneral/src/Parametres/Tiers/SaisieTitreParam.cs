/*
 * Settings object with one flag, AfficherColonneLibelleListe, false unless set.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    public class SaisieTitreParam
    {
        public bool AfficherColonneLibelleListe { get; set; }
    }
}
