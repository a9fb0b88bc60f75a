/*
 * Contract for inputs exposing a read-write UtilisateurVisuel property.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public interface ISaisieUtilisateurVisuel
    {
        UtilisateurVisuel UtilisateurVisuel { get; set; }
    }
}
