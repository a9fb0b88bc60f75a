using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Net;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Classe de base pour l'écriture des fichiers sur la plateforme pour la migration ISALOOP
    /// </summary>
    public abstract class FichierMigrationPlateformeBase : NotifierLeafExecutableBase<NotifiableEchangeurFichierPlateforme, NotificationEchangeurFichierPlateforme>
    {
        /// <summary>
        /// Résultat métier
        /// </summary>
        protected BusinessResult<bool> _businessResult;
        /// <summary>
        /// Etat du traitement du fichier
        /// </summary>
        protected EtatFichierPlateforme _etat;
        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        protected int _domaineId;

        /// <summary>
        /// Fournisseur des données 
        /// </summary>
        protected abstract IFournisseurDonneesMigrationLiveBase FournisseurDonnees { get; }
        /// <summary>
        /// Retourne le type de rapport de traitement
        /// </summary>
        protected abstract EnumTreatmentType DonnerTypeRapportTraitement();
        /// <summary>
        /// Permet d'exécuter le traitement pour la plateforme
        /// </summary>
        /// <param name="notifiable">Instance permettant de gérer le notifiable</param>
        protected abstract void ExecuterTraitementPlateforme(INotificationProgression notifiable);

        /// <summary>
        /// Indique le mode de fonctionnement à adopter par le moteur (Synchrone ou Asynchrone)
        /// </summary>
        public ModefonctionnementMoteur ModeFonctionnementMoteur { get; set; }
        /// <summary>
        /// Interface de réception de notifications lors d'un traitement asynchrone
        /// </summary>
        public INotifiableAsynchrone NotifiableAsynchrone { get; set; }

        /// <summary>
        /// Instancie
        /// </summary>
        protected FichierMigrationPlateformeBase()
        {
            _businessResult = new BusinessResult<bool>();
            // The default mode is synchronous. The pilot overwrites it before each execution.
            ModeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone;
            _etat = EtatFichierPlateforme.TraitementEnAttente;
        }

        /// <summary>
        /// Avant exécution traitement
        /// </summary>
        protected virtual void AvantExecuterTraitement()
        {
            _etat = EtatFichierPlateforme.TraitementEnCours;
        }

        /// <summary>
        /// Après l'exécution de traitement
        /// </summary>
        protected virtual void ApresExecuterTraitement()
        {
            // The connection is checked after the work, not before. A missing connection adds an
            // error even if the treatment itself succeeded, and it is also checked when an
            // exception is thrown.
            if (!InternetConnection.CheckInternetConnection(true))
            {
                _businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ConnexionInternetInexistante");
            }

            _etat = EtatFichierPlateforme.TraitementTermine;
        }

        /// <inheritdoc />
        public override bool NeedExecute
        {
            get { return true; }
        }

        /// <inheritdoc />
        public override void Execute()
        {
            _businessResult.Merge(Executer());
        }

        /// <summary>Initialise la notification.</summary>
        protected virtual void InitialiserNotificationDebutTraitementFichier()
        {
            // The progress scale is 0 to 100.
            base.Notifiable.Initialiser(100);
            string nomTraitementCourant = LibelleTraitementCourant;
            NotificationEchangeurFichierPlateforme notification = new NotificationEchangeurFichierPlateforme
            {
                NomTraitementCourant = nomTraitementCourant,
                Message = nomTraitementCourant
            };

            base.Notifiable.OnStart(notification);
        }

        /// <summary>
        /// Renvoie le libelle du traitement Courant.
        /// </summary>
        protected virtual string LibelleTraitementCourant
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Permet de déterminé si le moteur doit utiliser le notifiable ou le notifiableAsynchrone
        /// </summary>
        protected INotificationProgression DonnerNotifiableProgressionAUtiliser()
        {
            // Only the asynchronous platform mode uses NotifiableAsynchrone, which may be null.
            // Every other mode uses the engine's notifiable.
            switch (ModeFonctionnementMoteur)
            {
                case ModefonctionnementMoteur.AppelPlateformeAsynchrone:
                    return NotifiableAsynchrone;
                default:
                    return base.Notifiable;
            }
        }

        /// <summary>
        /// Permet d'envoyer le fichier à la plateforme
        /// </summary>
        public BusinessResult<bool> Executer()
        {
            try
            {
                AvantExecuterTraitement();

                // An error already present in _businessResult skips the work.
                // ApresExecuterTraitement still runs in the finally block.
                if (_businessResult.IsSuccess)
                {
                    switch (ModeFonctionnementMoteur)
                    {
                        case ModefonctionnementMoteur.AppelPlateformeAsynchrone:
                            // In asynchronous mode the method returns before the work is finished.
                            // The result returned below cannot yet hold the worker's errors, and
                            // the finally block marks the state as finished straight away.
                            LancementTraitementAsynchrone();
                            break;
                        default:
                            try
                            {
                                InitialiserNotificationDebutTraitementFichier();
                                ExecuterTraitementPlateforme(Notifiable);
                            }
                            finally
                            {
                                // Stop runs even if the treatment throws, so progress is always
                                // closed in synchronous mode.
                                Notifiable.Stop();
                            }

                            break;
                    }
                }
            }
            finally
            {
                ApresExecuterTraitement();
            }
            return _businessResult;
        }

        /// <summary>Lancements the traitement asynchrone.</summary>
        protected virtual void LancementTraitementAsynchrone()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.DoWork += Worker_DoWork;

            worker.RunWorkerAsync();

            if (NotifiableAsynchrone != null)
            {
                string nomTraitementCourant = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.NotificationTitreProgression");
                NotificationEchangeurFichierPlateforme notification = new NotificationEchangeurFichierPlateforme
                {
                    NomTraitementCourant = nomTraitementCourant,
                    Message = LibelleTraitementCourant
                };

                NotifiableAsynchrone.OnInitialize(notification);
            }
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a background thread and passes NotifiableAsynchrone, which may be null.
            ExecuterTraitementPlateforme(NotifiableAsynchrone);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork is not raised to the caller. It is kept only as an
            // error message in _businessResult.
            if (e.Error != null)
            {
                _businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Error.Message);
            }

            if (NotifiableAsynchrone != null)
            {
                NotifiableAsynchrone.OnStop();
            }
        }
    }
}
