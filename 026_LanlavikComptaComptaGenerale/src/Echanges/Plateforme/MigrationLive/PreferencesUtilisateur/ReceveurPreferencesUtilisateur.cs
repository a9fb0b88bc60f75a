using System.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Classe permettant de recevoir les préférences utilisateur par Tortalia Live
    /// </summary>
    public class ReceveurPreferencesUtilisateur : IReceveurPreferencesUtilisateur
    {
        private readonly IFournisseurDonneesMigrationLiveReception _fournisseurDonneesMigrationLive;

        private PiloteReceveurMigrationLivePlateforme ObtenirPiloteReceveurMigrationLivePlateforme()
        {
            // No asynchronous notifiable is passed, so only the synchronous mode can report
            // progress.
            return new PiloteReceveurMigrationLivePlateforme(_fournisseurDonneesMigrationLive, null);
        }

        /// <inheritdoc />
        public BusinessResult<StreamReader> RecevoirPreferencesUtilisateur(int domaineId)
        {
            // Gets the file directly from the supplier, without a pilot or notification.
            return _fournisseurDonneesMigrationLive.ObtenirFichierMigrationLive(_fournisseurDonneesMigrationLive.GetUri(), domaineId);
        }

        /// <inheritdoc />
        public BusinessResult EnregistrerPreferencesUtilisateur(StreamReader streamReader, int domaineId)
        {
            return _fournisseurDonneesMigrationLive.TraiterFichier(streamReader, domaineId);
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReceveurPreferencesUtilisateur"/> avec en paramètres les différents éléments nécessaires à la classe.
        /// </summary>
        /// <param name="fournisseurDonneesMigrationLive">Le fournisseur de données pour la migration isaloop Live.</param>
        public ReceveurPreferencesUtilisateur(IFournisseurDonneesMigrationLiveReception fournisseurDonneesMigrationLive)
        {
            _fournisseurDonneesMigrationLive = fournisseurDonneesMigrationLive;
        }
    }
}
