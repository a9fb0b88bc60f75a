/*
 * Base class for receiving one file from the platform within the FichierPlateformeBase run
 * sequence. ReceptionFichier builds the request parameters, picks the trust key by direction and
 * downloads the file through the reception provider to a temporary path. Afterwards it moves that
 * file to its final place, notifies the platform, always deletes the temporary copy, and then lets
 * the base class close and save the report. The download path and request parameters are stored in
 * fields during reception because the after-run steps read them later.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.Net;
using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers {

	/// <summary>
	/// Cette classe contient la mécanique d'ordonnancement d'une réception de fichier.
	/// Elle doit être dérivée par des fabriques capables de retourner le paramétrage du flux qu'elle doit recevoir.
	/// </summary>
	public abstract class ReceveurFichierPlateformeBase : FichierPlateformeBase {
		#region Variables
		/// <summary>
		/// Set by the constructor; its Description is read there, so it cannot be null.
		/// </summary>
		protected Fichier _fichierPlateforme;
		/// <summary>
		/// Fournisseur de données :
		/// - pour les tests, il peut s'agir d'un Mock
		/// </summary>
		protected IFournisseurDonneesEchangePlateformeReception _fournisseurDonneesReception;

		/// <summary>
		/// Temporary path returned by the provider. It stays null if the download was never reached
		/// and is read by both the move and the delete.
		/// </summary>
		protected string _cheminDepotFichierPlateforme;
		/// <summary>
		/// Kept so the later platform notification reuses the same request object, including the
		/// NomUtilisateur set at the end of reception.
		/// </summary>
		protected ParamReceptionFichier _paramReceptionFichier;
		#endregion

		#region Propriétés
		/// <summary>
		/// All data access in the base class, such as the folder lookup, saving the report and the
		/// folder path for .WWZ files, goes through the reception provider.
		/// </summary>
		protected override IFournisseurDonneesEchangePlateformeBase FournisseurDonnees {
			get {
				return _fournisseurDonneesReception;
			}
		}

		/// <summary>
		/// Description du fichier plateforme reçu (null si erreur avant réception).
		/// </summary>
		public Fichier FichierPlateforme {
			get {
				return _fichierPlateforme;
			}
		}

		protected override string DonnerLibelleTraitementCourant {
			get {
				// The message key depends on the exchange direction: client to provider on the
				// provider side, provider to client otherwise.
				if (_contexteEchange.EstVersionPrestataire) {
					return ApplicationResources.Instance.GetString(
							"ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ReceptionFichierClientVersPrest", NomFichier);
				}
				return ApplicationResources.Instance.GetString(
						"ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ReceptionFichierPrestVersClient", NomFichier);
			}
		}
		#endregion

		#region Constructeur
		/// <summary>
		/// No argument is checked; a null fichierLiePlateforme or Description throws here because
		/// the file name is read from it.
		/// </summary>
		protected ReceveurFichierPlateformeBase(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, Fichier fichierLiePlateforme) {
			_fichierPlateforme = fichierLiePlateforme;
			_contexteEchange = contexteEchange;
			_codeDossier = codeDossier;
			_nomFichier = _fichierPlateforme.Description.Nom;
			_repertoireFichier = cheminRepertoireFichier;

			// utile essentiellement pour les tests unitaires
			_fournisseurDonneesReception = fournisseur;
		}
		#endregion

		#region Méthodes publiques et privées

		/// <summary>
		/// The base class calls this either directly or from a BackgroundWorker, passing whichever
		/// notifiable it chose for that mode.
		/// </summary>
		protected override void ExecuterTraitementPlateforme(INotificationProgression notifiable) {
			ReceptionFichier(notifiable);
		}

		protected virtual void ReceptionFichier(INotificationProgression notifiable) {
			// DomaineAppelantId is the caller's domain, while DomaineId comes from the folder
			// attached to the received file.
			var paramReceptionFichier = new ParamReceptionFichier {
				CodeDossier = _codeDossier,
				CodeUtilisateur = _contexteEchange.CodeUtilisateur,
				DomaineAppelantId = _contexteEchange.DomaineId,
				FichierId = _fichierPlateforme.Id,
				NomFichier = _fichierPlateforme.Description.Nom,
				TailleFichierAttendu = _fichierPlateforme.Description.Taille,
				DomaineId = _fichierPlateforme.Dossier.DomaineId
			};

			// Dans le cadre de la version prestataire - récupération du domaine d'appel
			var dossierResult = _fournisseurDonneesReception.DonnerDossier(_codeDossier);
			// Errors are merged but reception goes on, so the download is still attempted with
			// CleConfiance left unset when the folder or platform link is missing.
			_businessResult.Merge(dossierResult);
			if (dossierResult.Value != null) {
				var domaineCallerResult = FournisseurDonnees.DonnerDossierPlateforme(_contexteEchange.DomaineId, dossierResult.Value.Id);
				_businessResult.Merge(domaineCallerResult);
				if (domaineCallerResult.Value != null) {
					// The provider side sends CleConfiance and the client side sends
					// CleConfiancePrestataire.
					if (_contexteEchange.EstVersionPrestataire) {
						paramReceptionFichier.CleConfiance = domaineCallerResult.Value.CleConfiance;
					} else {
						paramReceptionFichier.CleConfiance = domaineCallerResult.Value.CleConfiancePrestataire;
					}
				}
			}
			// Stored before the download so that NotifierSuiteFichierRecu later sees this same
			// object.
			_paramReceptionFichier = paramReceptionFichier;
			var cheminDepotResult = _fournisseurDonneesReception.ObtenirFichier(paramReceptionFichier, notifiable);
			// The value is stored even on failure and may be null, which the move and delete steps
			// tolerate.
			_cheminDepotFichierPlateforme = cheminDepotResult.Value;
			_businessResult.Merge(cheminDepotResult);

			var utilisateurResult = _fournisseurDonneesReception.DonnerInfosUtilisateur(_contexteEchange.UtilisateurId);
			_businessResult.Merge(utilisateurResult);
			// The user code is the fallback; when the lookup succeeds with a value the name
			// becomes "Nom Prenom". This is set after ObtenirFichier, so only the later
			// notification carries it.
			var codeUtilisateur = _contexteEchange.CodeUtilisateur;
			if (utilisateurResult.IsSuccess && utilisateurResult.Value != null) {
				codeUtilisateur = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", utilisateurResult.Value.Identification.Nom, utilisateurResult.Value.Identification.Prenom);
			}
			paramReceptionFichier.NomUtilisateur = codeUtilisateur;
		}

		protected override EnumTreatmentType DonnerTypeRapportTraitement() {
			return EnumTreatmentType.SynchroReceptionFichier;
		}

		protected override string DonnerTitreRapport() {
			return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.TitreRapportReceptionFichier", _nomFichier);
		}

		/// <summary>
		/// The base call must come first because it creates _rapportDeTraitement. The lines added
		/// here cover deposit date, sender code, sender name, sender domain, flow type, version and
		/// origin.
		/// </summary>
		protected override void CreerEtInitialiserRapportTraitement() {
			base.CreerEtInitialiserRapportTraitement();
			// compléter les infos contenues dans le rapport
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionDateDepot", _fichierPlateforme.Description.DateDepot.ToShortDateString()), true);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionCodeEmet", _fichierPlateforme.Description.CodeUtilisateur), true);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionNomEmet", _fichierPlateforme.Description.NomUtilisateur), true);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionDomaineEmet", _fichierPlateforme.Dossier.DomaineId), true);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionTypeFlux", EnumHelper.GetResourceString(_fichierPlateforme.Description.TypeFlux)), true);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionNumVersion", _fichierPlateforme.Description.Version), true);
			RapportTraitementHelper.CompleterCommentaireRapport(_rapportDeTraitement, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RapportReceptionOrigine", EnumHelper.GetResourceString(_fichierPlateforme.Description.Origine)), true);
		}

		/// <summary>
		/// The move and the notification run only if no error has occurred yet. The nested finally
		/// blocks make the temporary delete run even if the move or notification throws, and the
		/// base completion (report, state TraitementTermine) run even if the delete throws.
		/// </summary>
		protected override void ApresExecuterTraitement() {
			try {
				try {
					if (_businessResult.IsSuccess) {
						DeplacerFichierDansRepertoireDefinitif();
						NotifierSuiteFichierRecu(DonnerNotifiableProgressionAUtiliser());
					}
				} finally {
					SupprimerFichierTempoTelecharge();
				}
			} finally {
				base.ApresExecuterTraitement();
			}
		}

		/// <summary>
		/// Suppression du fichier temporaire téléchargé.
		/// </summary>
		protected virtual void SupprimerFichierTempoTelecharge() {
			// Does nothing when the path is null, empty or no longer exists, for example after a
			// successful move.
			SupprimerFichier(_cheminDepotFichierPlateforme);
		}

		/// <summary>
		/// Suppression d'un fichier
		/// </summary>
		/// <param name="fichier">emplacement du fichier</param>
		/// <returns>vrai si fichier est supprimé</returns>
		protected static bool SupprimerFichier(string fichier) {
			// Returns true also when there is nothing to delete. It returns false only when the
			// file existed and one of the listed exceptions stopped the deletion; other exceptions
			// propagate.
			bool suppressionOk = false;
			if (! string.IsNullOrEmpty(fichier) && File.Exists(fichier)) {
				try {
					File.Delete(fichier);
					suppressionOk = true;
				} catch (DirectoryNotFoundException) {
					// le répertoire n'existe pas - on ne peut pas supprimer
				} catch (IOException) {
					// accès au fichier impossible - on ne peut pas supprimer
				} catch (NotSupportedException) {
					// fichier mal formaté - on ne peut pas supprimer
				} catch (System.Security.SecurityException) {
					// permission refusée - on ne peut pas supprimer
				} catch (UnauthorizedAccessException) {
					// accès au fichier refusé - on ne peut pas supprimer
				}
			} else {
				suppressionOk = true;
			}
			return suppressionOk;
		}

		/// <summary>
		/// Déplacement du fichier temporaire vers son emplacement de stockage définitif.
		/// </summary>
		protected virtual void DeplacerFichierDansRepertoireDefinitif() {
			// Without a downloaded file nothing is moved and no error is added here.
			if (! string.IsNullOrEmpty(_cheminDepotFichierPlateforme) && File.Exists(_cheminDepotFichierPlateforme)) {
				// For ReceveurFichierPlateforme with a .WWZ file outside FAH mode this is the
				// folder path given by the provider; otherwise it is _repertoireFichier combined
				// with _nomFichier.
				var nouvelEmplacement = DonnerCheminCompletFichierPhysique;
				// An existing file at the target is deleted first because File.Move fails when the
				// destination exists; if it cannot be deleted the file is reported as not
				// overwritable.
				if (SupprimerFichier(nouvelEmplacement)) {
					try {
						// Creates any missing parent folders and does nothing if they already
						// exist.
						Directory.CreateDirectory(Path.GetDirectoryName(nouvelEmplacement));
						File.Move(_cheminDepotFichierPlateforme, nouvelEmplacement);
					} catch (PathTooLongException e) {
						// le fichier a déjà été récupéré chez le prestataire mais l'opération d'échange est marquée en erreur
						BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
					} catch (DirectoryNotFoundException e) {
						// The move failures each become an ErreurInattendue error carrying the
						// exception message, so processing continues into cleanup and the report.
						BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
					} catch (IOException e) {
						BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
					} catch (UnauthorizedAccessException e) {
						BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
					} catch (NotSupportedException e) {
						BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
					}
				} else {
					BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "Le fichier {0} est déjà présent et ne peut pas être écrasé.", DonnerCheminCompletFichierPhysique);
				}
			}
		}

		/// <summary>
		/// Notifier à la plateforme - la business entity et le dossier ne sont pas rapatriés car ils sont déjà renseignés par la plateforme
		/// </summary>
		/// <param name="notification"></param>
		protected virtual void NotifierSuiteFichierRecu(INotificationProgression notification) {
			// Success is checked again because the move may have added errors after
			// ApresExecuterTraitement tested it.
			if (_businessResult.IsSuccess) {
				_businessResult.Merge(_fournisseurDonneesReception.NotifierPlateformeReceptionfichier(_paramReceptionFichier, notification));
			}
		}
		#endregion
	}
}
