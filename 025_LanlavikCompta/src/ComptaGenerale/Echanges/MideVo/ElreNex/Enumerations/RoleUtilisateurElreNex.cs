namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations
{
    /// <summary>
    /// Rôle d'un utilisateur sur ElreNex, lu depuis le niveau ElreNex du collaborateur.
    /// </summary>
    public enum RoleUtilisateurElreNex
    {
        Invalide,
        CollaborateurBureau
    }
}
