using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// Fournit les informations liées à l'envoi vers PFI des données de préférences utilisateur
    /// </summary>
    public interface IFournisseurExecuteurExportPrefUtilVersPFI
    {
        /// <summary>
        /// Permet de fournir le piloteur d'envoie des données de préférences utilisateur
        /// </summary>
        /// <returns>Le piloteur d'envoie</returns>
        IPiloteEnvoiPreferencesUtilisateur FournirPiloteEnvoiPreferencesUtilisateur();
    }
}
