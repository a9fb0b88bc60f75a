using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    /// <summary>
    /// Fournit les informations liées à la réception des données de préférences utilisateur depuis PFI
    /// </summary>
    public interface IFournisseurExecuteurImportPrefUtilVersPFI
    {
        /// <summary>
        /// Permet de fournir le piloteur de reception des données de préférences utilisateur
        /// </summary>
        /// <returns>Le piloteur de reception</returns>
        IPiloteReceptionPreferencesUtilisateur FournirPiloteReceptionPreferencesUtilisateur();
    }
}
