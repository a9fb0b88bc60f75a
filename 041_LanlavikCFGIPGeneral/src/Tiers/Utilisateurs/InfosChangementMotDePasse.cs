/*
 * Carries the old and new password strings for a password change.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public class InfosChangementMotDePasse
    {
        public string AncienMotDePasse { get; set; }

        public string NouveauMotDePasse { get; set; }
    }
}
