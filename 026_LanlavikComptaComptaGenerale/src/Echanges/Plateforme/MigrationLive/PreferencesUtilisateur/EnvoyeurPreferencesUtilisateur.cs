using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Classe permettant d'envoyer les préférences utilisateur par Tortalia Live
    /// </summary>
    public class EnvoyeurPreferencesUtilisateur : IEnvoyeurPreferencesUtilisateur
    {
        private readonly IFournisseurDonneesMigrationLiveEnvoi _fournisseurDonneesMigrationLive;
        private readonly int _domaineId;

        private PiloteEnvoyeurMigrationLivePlateforme ObtenirPiloteEnvoyeurMigrationLivePlateforme()
        {
            // A null asynchronous notifiable leaves only the synchronous mode usable. That is also
            // the pilot's default, since the mode is never set.
            return new PiloteEnvoyeurMigrationLivePlateforme(_fournisseurDonneesMigrationLive, _domaineId, null);
        }

        /// <inheritdoc />
        public BusinessResult<bool> EnvoyerPreferencesUtilisateur()
        {
            // A new pilot is built on every call, so no file or state is carried over between
            // sends.
            PiloteEnvoyeurMigrationLivePlateforme envoyeurFichierPlateforme = ObtenirPiloteEnvoyeurMigrationLivePlateforme();

            envoyeurFichierPlateforme.ChoixTypeFichierMigrationLive();
            return envoyeurFichierPlateforme.Executer();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="EnvoyeurPreferencesUtilisateur"/> avec en paramètres les différents éléments nécessaires à la classe.
        /// </summary>
        /// <param name="fournisseurDonneesMigrationLive">Fournisseur des données de migration isaloop pour l'envoi des préférences utilisateur vers la plateforme en version Live.</param>
        /// <param name="domaineId">Identifiant du domaine duquel on souhaite envoyer les préférences utilisateur.</param>
        public EnvoyeurPreferencesUtilisateur(IFournisseurDonneesMigrationLiveEnvoi fournisseurDonneesMigrationLive, int domaineId)
        {
            _fournisseurDonneesMigrationLive = fournisseurDonneesMigrationLive;
            _domaineId = domaineId;
        }
    }
}
