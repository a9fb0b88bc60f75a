/*
 * Implements ISaisieUtilisateurVisuel with a plain auto-property for UtilisateurVisuel.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public class SaisieUtilisateurCfgipVisuel : ISaisieUtilisateurVisuel
    {
        public UtilisateurVisuel UtilisateurVisuel { get; set; }
    }
}
