using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Returns a bool inside the result, unlike the pilot's plain BusinessResult.
    /// </summary>
    public interface IEnvoyeurPreferencesUtilisateur
    {
        /// <summary>
        /// Envoyer les preferences utilisateur.
        /// </summary>
        /// <returns></returns>
        BusinessResult<bool> EnvoyerPreferencesUtilisateur();
    }
}
