using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Net;
using System;
using System.ComponentModel;
using System.IO;
using Treatment = Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers {

	/// <summary>
	/// Cette classe contient la base d'ordonnancement d'un traitement de fichier.
	/// </summary>
	public abstract class FichierPlateformeBase : NotifierLeafExecutableBase<NotifiableEchangeurFichierPlateforme, NotificationEchangeurFichierPlateforme> {
		#region Constantes
		private const string EXTENSION_WWZ = ".WWZ";
		#endregion // Constantes

		#region Variables

		/// <summary>
		/// Code du dossier dans lequel le fichier doit être traité
		/// il n'y a probablement que l'envoi de fichier qui doit utiliser cette variable
		/// </summary>
		protected string _codeDossier;
		protected Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier _dossier;
		protected string _repertoireFichier;
		protected string _nomFichier;
		protected Treatment.TreatmentReport _rapportDeTraitement;
		protected BusinessResult _businessResult;
		protected EtatFichierPlateforme _etat;

		/// <summary>
		/// Informations liées à l'utilisateur et son poste (pour les infos dans le rapport)
		/// </summary>
		protected ContexteEchangeFichierPlateforme _contexteEchange;
		#endregion // Variables

		#region Propriétés
		/// <summary>
		/// implémentations pour accès aux données
		/// </summary>
		protected abstract IFournisseurDonneesEchangePlateformeBase FournisseurDonnees {
			get;
		}
		#endregion // Propriétés

		#region Méthodes abstraites (ou virtual)

		protected abstract string DonnerTitreRapport();
		protected abstract EnumTreatmentType DonnerTypeRapportTraitement();
		protected abstract void ExecuterTraitementPlateforme(INotificationProgression notifiable);
		#endregion // Méthodes abstraites (ou virtual)

		#region Propriétés publiques
		/// <summary>
		/// nom du fichier à traiter - peut être celui original (en cas d'émission) ou le nouveau nom (en cas de réception)
		/// </summary>
		public string NomFichier {
			get {
				return _nomFichier;
			}
		}

		/// <summary>
		/// Information du traitement sous forme de BusinessResult
		/// </summary>
		public BusinessResult BusinessResult {
			get {
				return _businessResult;
			}
		}

		public EtatFichierPlateforme Etat {
			get { return _etat; }
		}
		/// <summary>
		/// Si on appelle la plateforme de manière asynchrone il faut le prévoir et indiquer le mode de fonctionnement dans le moteur
		/// </summary>
		public ModefonctionnementMoteur ModeFonctionnementMoteur { get; set; }

		/// <summary>
		/// Notifiable pour traitement asynchrone (la valeur peut être nulle si ModeFonctionnement est Synchrone)
		/// </summary>
		public INotifiableAsynchrone NotifiableAsynchrone { get; set; }
		#endregion

		#region Constructeur

		/// <summary>
		/// Constructeur de base
		/// </summary>
		protected FichierPlateformeBase() {
			_businessResult = new BusinessResult();
			ModeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone;
			_etat = EtatFichierPlateforme.TraitementEnAttente;
		}
		#endregion // Constructeur

		#region Méthodes publiques et privées

		protected virtual void Initialiser() {
			// dossier
			CreerEtInitialiserRapportTraitement();

			if (! string.IsNullOrEmpty(_codeDossier)) {
				var dossierResult = FournisseurDonnees.DonnerDossier(_codeDossier);
				_businessResult.Merge(dossierResult);
				_dossier = dossierResult.Value;
				if (_businessResult.IsSuccess
						&& dossierResult.Value == null) {
					_businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.DossierNonTrouve", _codeDossier);
				}
			}
		}

		protected virtual void CreerEtInitialiserRapportTraitement() {
			_rapportDeTraitement = RapportTraitementHelper.Creer(_contexteEchange.DomaineId, 
					                                                 _codeDossier, 
			                                                     _contexteEchange.CodeUtilisateur, 
			                                                     DonnerTitreRapport(), 
			                                                     _contexteEchange.NomPoste, 
			                                                     DonnerTypeRapportTraitement(), null);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, DonnerTitreRapport(), true);
		}

	/// <summary>
	/// Ce service commun peut être surchargé par les types de fichier spécifiques (le cas échéant)
	/// </summary>
		protected virtual void AvantExecuterTraitement() {
			var synchroPossibleResult = FichierPlateformeRules.EstSynchroPlateformePossible(_contexteEchange.DomaineId, _dossier.Id, FournisseurDonnees, _contexteEchange.EstVersionPrestataire);

			_businessResult.Merge(synchroPossibleResult);
			if (synchroPossibleResult.IsSuccess
					&& ! synchroPossibleResult.Value
					&& ! _dossier.EstEtalon) {
				_businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "Le paramétrage dossier ne permet pas d'accéder à la synchronisation avec la plateforme d'intermédiation");
				return;
			}
			_etat = EtatFichierPlateforme.TraitementEnCours;
		}

		/// <summary>
		/// Calcule l'emplacement physique du fichier sur le poste client avec son nom - utilisé dans le cadre des connexions via IIS
		/// </summary>
		protected string DonnerCheminCompletFichierPhysique {
			get {
				return CreerCheminFichierSuivantExtension();
			}
		}

		/// <summary>
		/// Méthodes à surcharger :
		/// - Traitement spécifique des courriels suite réception fichier
		/// - Suppression des fichiers temporaires téléchargés
		/// - Suppression fichier téléchargé si problème suite réception
		/// </summary>
		protected virtual void ApresExecuterTraitement() {
			// vérification connexion internet - pour éviter les faux négatifs l'envoi du courriel doit survenir à la fin quelque soit le traitement
			if (! InternetConnection.CheckInternetConnection(true)) {
				_businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ConnexionInternetInexistante");
			}

			// enregistrer rapport trace
			RapportTraitementHelper.AjouterErreur(_rapportDeTraitement, _businessResult);
			var etat = _rapportDeTraitement.TreatmentState;
			if (! _businessResult.IsSuccess) {
				etat = Treatment.TreatmentState.Error;
			}
			if (etat == Treatment.TreatmentState.Unknown) {
				etat = Treatment.TreatmentState.Success;
			}
			RapportTraitementHelper.TerminerRapport(_rapportDeTraitement, etat);
			// enregistrement de rapport hors réseau si nécessaire
			_businessResult.Merge(FournisseurDonnees.EnregistrerRapport(_rapportDeTraitement));

			_etat = EtatFichierPlateforme.TraitementTermine;

		}

		#region Implementation ExecutableModelBase<NotifiableBase, NotificationParam>

		/// <summary>
		/// Indique si ce traitement doit être lancé
		/// </summary>
		public override bool NeedExecute {
			get {
				return true;
			}
		}

		/// <summary>
		/// Exécution du traitement.
		/// </summary>
		public override void Execute() {
			Executer();
		}

		/// <summary>
		/// Initialisation de la notification sur le début du traitement.
		/// </summary>
		protected virtual void InitialiserNotificationDebutTraitementFichier() {
			Notifiable.Initialiser(100);
			string messageNotification = DonnerLibelleTraitementCourant;
			Notifiable.OnStart(new NotificationEchangeurFichierPlateforme { NomTraitementCourant = messageNotification, Message = messageNotification });
		}

		/// <summary>
		/// Donne la valeur message sur l'état du traitement en cours.
		/// </summary>
		protected virtual string DonnerLibelleTraitementCourant {
			get {
				return string.Empty;
			}
		}

		protected INotificationProgression DonnerNotifiableProgressionAUtiliser() {
			if (ModeFonctionnementMoteur == ModefonctionnementMoteur.AppelPlateformeAsynchrone) {
				return NotifiableAsynchrone;
			}
			return Notifiable;
		}

		/// <summary>
		/// Lancement d'un traitement d'échange de fichier sur la plateforme
		/// </summary>
		/// <returns></returns>
		public bool Executer() {
			Initialiser();
			var traitementAsynchroneLance = false;

			if (_businessResult.IsSuccess) {
				try {
					AvantExecuterTraitement();
					if (_businessResult.IsSuccess) {
						if (ModeFonctionnementMoteur == ModefonctionnementMoteur.AppelPlateformeAsynchrone) {
							// traitement asynchrone
							LancementTraitementAsynchrone();
							traitementAsynchroneLance = true;
						} else {
							// traitement synchrone
							try {
								InitialiserNotificationDebutTraitementFichier();
								ExecuterTraitementPlateforme(Notifiable);
							} finally {
								Notifiable.Stop();
							}
						}
					}
				} finally {
					if (! traitementAsynchroneLance) {
						ApresExecuterTraitement();
					}
				}
			}
			return _businessResult.IsSuccess;
		}

		/// <summary>
		/// 22/12/2016 - tache 390225-395753
		/// lancement du traitement en mode asynchrone (pour appel api plateforme depuis WMC)
		/// </summary>
		protected virtual void LancementTraitementAsynchrone() {
			// exécution
			var worker = new BackgroundWorker();
			worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
			worker.DoWork += Worker_DoWork;

			// notifiable
			var messageNotification = DonnerLibelleTraitementCourant;
			var titreProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.NotificationTitreProgression");

			worker.RunWorkerAsync();
			if (NotifiableAsynchrone != null) {
				NotifiableAsynchrone.OnInitialize(new NotificationEchangeurFichierPlateforme { NomTraitementCourant = titreProgression, Message = messageNotification });
			}
		}

		private void Worker_DoWork(object sender, DoWorkEventArgs e) {
			// lancer le traitement
			ExecuterTraitementPlateforme(NotifiableAsynchrone);
		}

		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// traitement en erreur
			if (e.Error != null) {
				BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Error.Message);
			}
			ApresExecuterTraitement();
			if (NotifiableAsynchrone != null) {
				NotifiableAsynchrone.OnStop();
			}
		}
		#endregion

		/// <summary>
		/// Calcul le chemin du fichier suivant son extension,
		/// à destination du bureau distant ou du dossier PROD/MPD.
		/// </summary>
		/// <returns>Le chemin du fichier</returns>
		private string CreerCheminFichierSuivantExtension() {
			var cheminCompletFichier = string.Empty;
			if (!string.IsNullOrEmpty(_repertoireFichier) && !string.IsNullOrEmpty(_nomFichier)) {
				var estFichierWWZ = EXTENSION_WWZ.Equals(Path.GetExtension(NomFichier), StringComparison.OrdinalIgnoreCase);
				if ((GetType() == typeof (ReceveurFichierPlateforme) & estFichierWWZ)) {
					var fournisseur = FournisseurDonnees as IFournisseurDonneesParametrageFAH;
					if (fournisseur == null || !fournisseur.EstModeFAH) {
						cheminCompletFichier = Path.Combine(FournisseurDonnees.ObtenirCheminDossier(_codeDossier), NomFichier);
					} else {
						cheminCompletFichier = Path.Combine(_repertoireFichier, _nomFichier);
					}
				} else {
					cheminCompletFichier = Path.Combine(_repertoireFichier, _nomFichier);
				}
			}
			return cheminCompletFichier;
		}
		#endregion
	}
}
