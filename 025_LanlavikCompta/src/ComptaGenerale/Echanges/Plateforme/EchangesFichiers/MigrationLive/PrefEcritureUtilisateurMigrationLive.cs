using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive
{
    /// <summary>
    /// Préférences utilisateur de la saisie des écritures échangées lors d'une migration live.
    /// </summary>
    public class PrefEcritureUtilisateurMigrationLive : CO_PrefEcritureUtilisateur
    {
    }
}
