using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Envoi de fichier de migration isaloop sur la plateforme Tortalia Live
    /// </summary>
    public class PiloteEnvoyeurMigrationLivePlateforme : PiloteMigrationLivePlateformeBase<IFournisseurDonneesMigrationLiveEnvoi>
    {
        /// <summary> Identifiant du domaine </summary>
        private readonly int _domaineId;

        /// <summary>
        /// Construit l'instance du pilote d'envoi de fichier de migration isaloop pour la plateforme.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données pour l'envoi.</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="notifiableAsync">Interface de gestion asynchrone.</param>
        public PiloteEnvoyeurMigrationLivePlateforme(IFournisseurDonneesMigrationLiveEnvoi fournisseur, int domaineId, INotifiableAsynchrone notifiableAsync) : base(fournisseur, notifiableAsync)
        {
            _domaineId = domaineId;
        }

        /// <summary>
        /// Permet d'instancier le fichier de migration isaloop pour la plateforme.
        /// </summary>
        public void ChoixTypeFichierMigrationLive()
        {
            // This must run before Executer, so that _fichier is set and receives the domain id
            // given to the pilot.
            _fichier = new EnvoyeurFichierMigrationBase(_fournisseurDonnees, _domaineId);
        }
    }
}
