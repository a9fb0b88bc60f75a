/*
 * Lists account classes one to seven; values run from 0, so Classe1Compte is 0, not 1.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Classe de compte.
    /// </summary>
    public enum ClasseCompteV1
    {
        Classe1Compte,
        Classe2Compte,
        Classe3Compte,
        Classe4Compte,
        Classe5Compte,
        Classe6Compte,
        Classe7Compte
    }
}
