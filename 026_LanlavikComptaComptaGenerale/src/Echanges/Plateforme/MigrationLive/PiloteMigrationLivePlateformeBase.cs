using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Classe de base pour le pilote de réception et envoi de fichier de migration isaloop version Live en vue de son exécution par le moteur de traitement en plateforme.
    /// </summary>
    /// <typeparam name="TFournisseur">Le type du fournisseur de donnée Live</typeparam>
    public abstract class PiloteMigrationLivePlateformeBase<TFournisseur> where TFournisseur : IFournisseurDonneesMigrationLiveBase
    {
        /// <summary>
        /// Fichier en cours d'envoi.
        /// </summary>
        protected FichierMigrationPlateformeBase _fichier = default!;

        /// <summary>
        /// Fournisseur de données.
        /// </summary>
        protected TFournisseur _fournisseurDonnees = default!;

        /// <summary>
        /// Représente le notifiable du moteur
        /// </summary>
        protected NotifiableEchangeurFichierPlateforme _notifiable = new NotifiableEchangeurFichierPlateforme(null);
        /// <summary>
        /// Représente l'interface pour gérer les traitements asynchrones
        /// </summary>
        protected INotifiableAsynchrone _notifiableAsync = default!;


        /// <summary>
        /// Initialisation.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <param name="notifiableAsync">Interface de gestion asynchrone.</param>
        protected PiloteMigrationLivePlateformeBase(TFournisseur fournisseur, INotifiableAsynchrone notifiableAsync)
        {
            _fournisseurDonnees = fournisseur;
            _notifiableAsync = notifiableAsync;
        }

        /// <summary>
        /// Indique le mode de fonctionnement à adopter par le moteur (Synchrone ou Asynchrone)
        /// </summary>
        public ModefonctionnementMoteur ModeFonctionnementMoteur { get; set; }

        /// <summary>
        /// Permet d'exécuter le moteur pour envoi la migration isaloop du fichier vers la plateforme
        /// </summary>
        public BusinessResult<bool> Executer()
        {
            // The notifiables and the mode are pushed into the file on every call, so changing
            // ModeFonctionnementMoteur between calls takes effect.
            _fichier.Notifiable = _notifiable;
            _fichier.NotifiableAsynchrone = _notifiableAsync;
            _fichier.ModeFonctionnementMoteur = ModeFonctionnementMoteur;

            // Requires ChoixTypeFichierMigrationLive to have been called first.
            return _fichier.Executer();
        }
    }
}
