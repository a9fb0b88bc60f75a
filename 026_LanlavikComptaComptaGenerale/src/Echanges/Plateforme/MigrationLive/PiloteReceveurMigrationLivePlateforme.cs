using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Réception de fichier de migration isaloop sur la plateforme Tortalia Live
    /// </summary>
    public class PiloteReceveurMigrationLivePlateforme : PiloteMigrationLivePlateformeBase<IFournisseurDonneesMigrationLiveReception>
    {
        /// <summary>
        /// Construit l'instance du pilote de réception de fichier de migration isaloop pour la plateforme.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données pour la réception.</param>
        /// <param name="notifiableAsync">Interface de gestion asynchrone.</param>
        public PiloteReceveurMigrationLivePlateforme(IFournisseurDonneesMigrationLiveReception fournisseur, INotifiableAsynchrone notifiableAsync) : base(fournisseur, notifiableAsync)
        {

        }

        /// <summary>
        /// Permet d'instancier le fichier de migration isaloop pour la plateforme.
        /// </summary>
        public void ChoixTypeFichierMigrationLive()
        {
            // This must be called before Executer. Otherwise _fichier stays at its default! value
            // and Executer fails on it.
            _fichier = new ReceveurFichierMigrationBase(_fournisseurDonnees);
        }
    }
}
