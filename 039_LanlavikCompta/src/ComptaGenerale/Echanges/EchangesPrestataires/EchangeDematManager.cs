/*
 * Imports a provider's zipped exchange archive into the current accounting file, and exports a
 * fiscal year's entries to an exchange file in the same format. On import, the archive is unpacked
 * into a new working directory. Its .ECR file is renamed to the fixed name the reception routines
 * expect, and header data is extracted and checked against the file's account length. A reception
 * pilot built from a definition filled from the current UI context then loads the data while the
 * notifier's progress window runs. On export, a definition built from the chosen year drives a
 * send pilot, and the produced file is copied to the user's destination only when the report state
 * is success or warning.
 */
using System;
using System.Globalization;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Ionic.Zip;
using Lanlavik.Notify;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Executable;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using CustomResource = Lanlavik.ApplicationResources;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Gestionnaire pour les échanges de fichier avec les prestataires informatiques.
	/// </summary>
	public class EchangeDematManager : EchangeManagerBase
	{
		#region Construction

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="idTraitement">Identifiant du traitement.</param>
		/// <param name="appelant">Type de l'appelant.</param>
		public EchangeDematManager(Guid idTraitement, TypeAppelantEchange appelant)
			: base(idTraitement, appelant)
		{ }

		#endregion

		#region Methodes publiques

		/// <summary>
		/// Intégre le fichier ZIP DEMAT.
		/// </summary>
		/// <param name="fichier">Chemin du fichier ZIP récupéré.</param>
		/// <param name="typeRapportAffiche">Type d'affichage de(s) rapport(s).</param>
		public void IntegrationFichierDemat(string fichier, TypeRapportAffiche typeRapportAffiche)
		{
			// A null archive directory leaves RepertoireArchivageDemat unset on the reception
			// definition.
			this.InternalIntegration(null, fichier, typeRapportAffiche);
		}

		/// <summary>
		/// Intégre le fichier ZIP DEMAT en l'archivant dans le répertoire indiqué.
		/// </summary>
		/// <param name="fichier">Chemin du fichier ZIP récupéré.</param>
		/// <param name="typeRapportAffiche">Type d'affichage de(s) rapport(s).</param>
		/// <param name="cheminArchivage">Chemin de l'archivage Yooz.</param>
		public void IntegrationFichierDematYooz(string fichier, TypeRapportAffiche typeRapportAffiche, string cheminArchivage)
		{
			DirectoryInfo repertoireArchivage = null;
			// With a null or empty path the directory stays null, so the call behaves exactly like
			// IntegrationFichierDemat.
			if (!cheminArchivage.IsNullOrEmpty())
			{
				repertoireArchivage = new DirectoryInfo(cheminArchivage);
				// The folder is created before integration starts, so the reception run finds it
				// in place.
				if (!repertoireArchivage.Exists)
				{
					repertoireArchivage.Create();
				}
			}

			this.InternalIntegration(repertoireArchivage, fichier, typeRapportAffiche);
		}

		/// <summary>
		/// Every step merges into one BusinessResult, so a failure anywhere keeps the source
		/// archive from being deleted. The working directory is removed in the finally block, and
		/// the report is displayed after the try, so it also shows after a handled exception.
		/// </summary>
		private void InternalIntegration(DirectoryInfo repertoireArchivage, string cheminFichierAImporter, TypeRapportAffiche typeRapportAffiche)
		{
			var resultat = new BusinessResult();

			// A new GUID per call gives each integration its own working directory.
			var repertoireTravail = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
			DirectoryInfo repertoireDonnneesAssociees;

			try
			{
				// Extracted files go into a subdirectory, so the renamed .ECR file later sits in
				// the working directory root, apart from the associated documents.
				repertoireDonnneesAssociees = new DirectoryInfo(Path.Combine(repertoireTravail.FullName, CstEchangePrest.RepertoireDocAssocie));
				repertoireDonnneesAssociees.Create();

				// Entry paths are validated before ExtractAll, so an archive with an entry
				// resolving outside the target fails before any file is written. That ZipException
				// is handled by the first catch.
				using (ZipFile zip = ZipFile.Read(cheminFichierAImporter))
				{
					// On met l'archive dans le répertoire de travail de l'assistant.
					VerifierCheminsArchive(zip, repertoireDonnneesAssociees.FullName);
					// If two entries share a name, the later one replaces the earlier one without
					// an error.
					zip.ExtractAll(repertoireDonnneesAssociees.FullName, ExtractExistingFileAction.OverwriteSilently);
				}

				// GetFiles without options lists only the top level of the subdirectory, and the
				// extension test ignores case, so "LOT.ecr" matches. If several files match, the
				// first one in GetFiles order is used.
				FileInfo fichier = Array.Find(repertoireDonnneesAssociees.GetFiles(), z => z.Name.EndsWith(".ECR", StringComparison.OrdinalIgnoreCase));
				if (fichier == null)
				{
					// Processing goes on to close the report and fetch rejects, but the result now
					// holds an error, so the source archive is kept.
					resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AucunFichierECR", cheminFichierAImporter);
				}
				else
				{
					// The move must happen before header extraction, which reads the file under
					// this fixed name in the working directory.
					var cheminDefinitivePourUtilisation = Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW);

					// on renomme le fichier au nom connu par les autres routines de l'importateur car on ignore quel est le fichier dans le ZIP.
					File.Move(fichier.FullName, cheminDefinitivePourUtilisation);

					var infosEnteteAExtraire = ReceptionEchangePrestRules.ExtraireInfosReceptionFormatCOFTW(repertoireTravail, cheminFichierAImporter);
					resultat.Merge(infosEnteteAExtraire);

					if (infosEnteteAExtraire.IsSuccess)
					{
						// Both sizes come from the current file's context. The account length is
						// needed for the file check, and both lengths are copied into the
						// definition.
						ObjectContext contexte = new ObjectContext(null);
						var tailleCompteDossier = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
						var tailleRadicalTiers = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers;

						var controleWaveDossier = ReceptionEchangePrestUIRules.ControlerFichierRecuCOFTW(infosEnteteAExtraire.Value, tailleCompteDossier, ModeReceptionEchangePrest.Demat);
						resultat.Merge(controleWaveDossier);

						// A successful check that returns false skips the load without adding an
						// error here.
						if (controleWaveDossier.IsSuccess && controleWaveDossier.Value)
						{
							var definition = AlimenterDefinitionReception(infosEnteteAExtraire.Value, tailleCompteDossier, tailleRadicalTiers, cheminFichierAImporter);

							// Data is read from the working directory file and written to SQL,
							// with rejects kept as files.
							var contexteExchange = new ContexteFichierFormatCOFTWVersSQLEchangePrest(new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravail), new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.Fichier));
							definition.TypeReceptionECR = DonnerTypeReceptionECR();

							contexteExchange.Definition = definition;
							// The source archive path and the optional archive folder travel on
							// the definition, so the pilot receives them with the rest of its
							// settings.
							contexteExchange.Definition.CheminFichierDematOrigine = cheminFichierAImporter;
							contexteExchange.Definition.RepertoireArchivageDemat = repertoireArchivage;

							// A trailing backslash is appended to the working directory path
							// before it is passed to the pilot.
							var piloteExtraction = new ReceptionClientPiloteDematEchangePrest(contexteExchange, Notifieur, IdentifiantRapport, repertoireTravail.FullName + "\\");
							// The handler is attached before Execute so the completion event
							// cannot be missed.
							piloteExtraction.ExecutionTerminee += this.PiloteExecutionTerminee;
							piloteExtraction.Execute();

							//lancement (et attente) de la fenêtre de progression de l'extraction des informations.
							Notifieur.LancerFenetreProgression();
							// Called only after the progress window returns.
							piloteExtraction.TerminerRapport();
						}
					}
				}

				// Reached on every non-exception path, including a missing .ECR file or failed
				// checks, so the report is always closed.
				resultat.Merge(Notifieur.CloturerRapport());

				// This must run before the finally block deletes the working directory, otherwise
				// the reject file would be lost with it.
				resultat.Merge(RecupererFichierRejetDepuisRepertoireBrique(repertoireTravail, cheminFichierAImporter));

				if (resultat.IsSuccess)
				{
					// The original archive is removed only when no step has recorded an error.
					resultat.Merge(SupprimerFichier(new FileInfo(cheminFichierAImporter)));
				}

				Notifieur.OnNext(resultat);
			}
			catch (ZipException ex)
			{
				string cleErreur;
				// The inner exception's message is compared with a localized resource text, so
				// that one specific inner failure maps to a filename-related message. The
				// ZipException from VerifierCheminsArchive has no inner exception and so gets the
				// generic read-problem message.
				if (ex.InnerException != null && string.Equals(ex.InnerException.Message, CustomResource.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.MemeCle", CultureInfo.CurrentUICulture), StringComparison.CurrentCulture))
				{
					cleErreur = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PbLectureArchiveNomFichier";
				}
				else
				{
					cleErreur = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PbLectureArchive";
				}

				this.CompleterRapport(CustomResource.Instance.GetStringByLanguage(cleErreur, CultureInfo.CurrentUICulture));
				Notifieur.OnError(ex, new NotificationEchangesPrest());
			}
			catch (Exception ex)
			{
				// Any other exception is reported with the missing-.ECR message and passed on to
				// the notifier.
				this.CompleterRapport(CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AucunFichierECR", cheminFichierAImporter, CultureInfo.CurrentUICulture));
				Notifieur.OnError(ex, new NotificationEchangesPrest());
			}
			finally
			{
				// Recursive delete removes the extracted documents and the renamed .ECR file along
				// with the directory.
				repertoireTravail.Delete(true);
			}

			this.AfficherRapport(typeRapportAffiche);
		}

		private static void VerifierCheminsArchive(ZipFile zip, string repertoireDestination)
		{
			// The root ends with exactly one separator, so a sibling such as C:\work\docX is not
			// accepted for root C:\work\doc. For example, an entry "..\x.txt" resolves to
			// C:\work\x.txt, which does not start with C:\work\doc\, so it is rejected. The
			// comparison ignores case.
			var racine = Path.GetFullPath(repertoireDestination).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			foreach (ZipEntry entree in zip)
			{
				var cheminCible = Path.GetFullPath(Path.Combine(racine, entree.FileName));
				if (!cheminCible.StartsWith(racine, StringComparison.OrdinalIgnoreCase))
				{
					throw new ZipException("Entrée d'archive hors du répertoire d'extraction : " + entree.FileName);
				}
			}
		}

		/// <summary>
		/// Combines header flags read from the received file with fixed choices and values from the
		/// current UI context. Dates are copied only when the header provides them, otherwise the
		/// definition keeps its own defaults. Entry scope is set to all entries, not one fiscal
		/// year.
		/// </summary>
		private static DefinitionFormatCOFTWEchangePrest AlimenterDefinitionReception(InfosEnteteFichierCOFTW infosEntete, short tailleCompteDossier, short tailleRadicalTiers, string fichierOrigine)
		{
			var result = new DefinitionFormatCOFTWEchangePrest();

			result.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
			result.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
			// The critical-error save file goes in the dossier directory and is named after the
			// archive, so "lot.zip" gives "lot" plus the save extension.
			result.FichierSauvegardeErreurCritique = Path.Combine(EchangeManagerBase.RepertoireDossier.FullName, Path.GetFileNameWithoutExtension(fichierOrigine) + CstEchangePrest.ExtensionSVG);
			if (infosEntete.DateDebutExercice1.HasValue)
			{
				result.DateDebutExercice1 = infosEntete.DateDebutExercice1.Value;
			}

			if (infosEntete.DateFinExercice1.HasValue)
			{
				result.DateFinExercice1 = infosEntete.DateFinExercice1.Value;
			}

			result.Destinataire = TypeDestinataireEchange.Lanlavik;
			result.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
			result.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
			result.EntrepriseId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;

			var perimetre = ServiceProviderHelper<CFGIP.Common.IPerimetreService>.Instance.LirePerimetreDossier(result.DomaineId, result.DossierId);
			// The perimeter id is set only when the read succeeds and returns a value; otherwise
			// it keeps its default.
			if (perimetre.IsSuccess && perimetre.Value != null)
			{
				result.PerimetreDossierId = perimetre.Value.Id;
			}

			result.EstAffectationAnalytiqueCptModifiable = false;
			result.EstAutresDonneesCptSelectionne = true;
			result.EstCommentaireCoche = infosEntete.EstCommentairesSelectionne;
			result.EstComptesModifiable = infosEntete.EstComptesModifiable;
			result.EstComptesTvaJournauxSelectionne = true;
			result.EstDossierEtalon = false;
			result.EstDossierGC = false;
			result.EstEclaterProrataModifiable = infosEntete.EstEclaterProrataModifiable;
			result.EstEcrituresSelectionne = false;
			result.EstEchangeAvecV1260 = false;
			result.EstJournauxModifiable = infosEntete.EstJournauxModifiable;
			result.EstLettrageSelectionne = false;
			result.EstPointageSelectionne = false;
			result.EstMAJJournauxDemandee = true;
			result.EstParametrageAnalytiqueModifiable = infosEntete.EstParametrageAnalytiqueModifiable;
			result.EstParametrageAnalytiqueSelectionnePourEnvoi = true;
			result.EstPointageSelectionne = false;
			result.EstSuppressionEcrituresDestinataireExercice1Cochee = infosEntete.EstSuppressionEcrituresDestinataireExercice1Cochee;
			result.EstTransfertANouveauxDemandee = false;
			result.EstTvaModifiable = infosEntete.EstTvaModifiable;
			result.EstVersionPrestataire = EchangeManagerBase.EstVersionPrestataire;
			result.ExisteLigneExerciceDansFichier = infosEntete.ExisteLigneExerciceDansFichier;
			result.LibelleDossier = CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.LibelleFichierDemat");
			result.TailleNumeroCompte = tailleCompteDossier;
			result.TailleRadicalTiers = tailleRadicalTiers;
			
			result.ErreurCritiqueBloquantTraitement = false;
			result.TypeEcrituresATransferer = TypeEcrituresATransferer.Toutes;
			result.TypeEncodage = TypeCaracteres.ANSI;

			return result;
		}

		#endregion

		#region Envoi

		/// <summary>
		/// Envoi des écritures de l'exercice indiqué au format DEMAT (Normes COFTW).
		/// </summary>
		/// <param name="cheminUtilisateurFichierEchange">Fichier d'échange de destination.</param>
		/// <param name="exercice">L'exercice à utiliser pour l'envoi.</param>
		public void ExecuterEchangeDemat(FileSystemInfo cheminUtilisateurFichierEchange, Exercice exercice)
		{
			// répertoire des fichiers d'échanges
			var repertoireTravail = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());

			// répertoire de travail sous brique
			var repertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());

			// The pilot writes into the brick working directory, and the file is then copied to
			// the assistant directory, which is the only place later checks look for it.
			var definition = AlimenterDefinitionEnvoi(exercice);

			// contexte d'échange de fichier
			var contexteExchange = new ContexteSQLVersFichierFormatCOFTWEchangePrest(new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.Fichier), new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravailBrique))
			{
				Definition = definition
			};

			var piloteExtraction = new EnvoiClientPiloteDematEchangePrest(contexteExchange, Notifieur, IdentifiantRapport);
			piloteExtraction.ExecutionTerminee += this.PiloteExecutionTerminee;
			piloteExtraction.Execute();

			//lancement (et attente) de la fenêtre de progression de l'extraction des informations.
			Notifieur.LancerFenetreProgression(CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnvoyerDemat"));

			// File.Copy is called without overwrite, which works because the assistant directory
			// was just created from a new GUID.
			if (File.Exists(Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierCOFTW)))
			{
				File.Copy(Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierCOFTW), Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW));
			}

			BusinessResult resultat = new BusinessResult();
			// With no produced file, the error is reported and no end-of-send message is sent.
			if (!File.Exists(Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW)))
			{
				resultat.AddError(BusinessErrorKinds.Common, CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.FichierInexistant"));
				Notifieur.OnNext(resultat);
			}

			if (resultat.IsSuccess)
			{
				// Cloture du rapport
				var notification = new NotificationEchangesPrest();
				// The completion message carries the current time in the culture's general "G"
				// date-time format.
				notification.Message = CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinEnvoiDemat", DateTime.Now.ToString("G", CultureInfo.CurrentCulture));
				Notifieur.OnNext(notification);

				resultat.Merge(Notifieur.CloturerRapport());
			}

			var etatRapport = DonnerEtatRapport();
			resultat.Merge(etatRapport);

			// The state is checked in addition to the result, so a report state other than success
			// or warning also blocks the copy.
			if (resultat.IsSuccess && (etatRapport.Value == TreatmentState.Success || etatRapport.Value == TreatmentState.Warning))
			{
				// Overwrites any existing destination file, then returns without displaying the
				// report.
				File.Copy(new FileInfo(Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW)).FullName, cheminUtilisateurFichierEchange.FullName, true);
				return;
			}

			// Reached when the file is missing, the result has errors, or the report state is not
			// success or warning.
			this.AfficherRapport(TypeRapportAffiche.Progression);
		}

		/// <summary>
		/// Every modifiable flag is false and the year's dates and id come from the chosen
		/// exercise. Entry scope is limited to that year, unlike reception, which takes all
		/// entries.
		/// </summary>
		private static DefinitionFormatCOFTWEchangePrest AlimenterDefinitionEnvoi(Exercice exercice)
		{
			var result = new DefinitionFormatCOFTWEchangePrest();

			result.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
			result.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
			result.CodeDeviseCourante = UIContextBase<EntreeComptaUIContext>.DefaultContext.DeviseParDefautId;
			result.DateDebutExercice1 = exercice.DtDeb;
			result.DateFinExercice1 = exercice.DtFin;
			result.Destinataire = TypeDestinataireEchange.Lanlavik;
			result.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
			result.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

			result.EstAffectationAnalytiqueCptModifiable = false;
			result.EstAutresDonneesCptSelectionne = true;
			result.EstCommentaireCoche = false;
			result.EstComptesModifiable = false;
			result.EstComptesTvaJournauxSelectionne = true;
			result.EstDossierEtalon = false;
			result.EstDossierGC = false;
			result.EstEclaterProrataModifiable = false;
			result.EstEcrituresSelectionne = false;
			result.EstEchangeAvecV1260 = false;
			result.EstJournauxModifiable = false;
			result.EstLettrageSelectionne = false;
			result.EstPointageSelectionne = false;
			result.EstMAJJournauxDemandee = true;
			result.EstParametrageAnalytiqueModifiable = false;
			result.EstParametrageAnalytiqueSelectionnePourEnvoi = true;
			result.EstPointageSelectionne = false;

			/* Dans le cas de l'envoi de l'échange DEMAT la case "Supprimer les écritures existantes..." 
			 * n'est pas cochée car le destinataire doit être vierge */
			result.EstSuppressionEcrituresDestinataireExercice1Cochee = false;

			result.EstTransfertANouveauxDemandee = false;
			result.EstTvaModifiable = false;
			result.EstVersionPrestataire = EchangeManagerBase.EstVersionPrestataire;
			result.Exercice1Id = exercice.Id;
			result.LibelleDossier = CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.LibelleFichierDemat");

			// La longueur du compte est exportée avec le fichier d'export
			result.TailleNumeroCompte = ContextDossierCourantHelper.Instance.TailleNumeroCompte;

			result.ErreurCritiqueBloquantTraitement = false;
			result.TypeEcrituresATransferer = TypeEcrituresATransferer.Exercice;
			result.TypeEncodage = TypeCaracteres.ANSI;

			return result;
		}

		#endregion

		#region Méthodes helpers

		/// <summary>
		/// Renvoi le texte à utiliser en début de rapport.
		/// </summary>
		/// <param name="estEnvoi">Indique s'il s'agit du texte d'envoi ou de réception</param>
		/// <returns>Le texte d'entête du rapport.</returns>
		protected override string DonnerTexteDebutRapport(bool estEnvoi)
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();

			// Both variants start with the same dossier, collaborator and time header line. Only
			// the second line differs: reception adds the name from the inherited InfoFichier.
			if (estEnvoi)
			{
				result.AppendLine(CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", this.CodeDossier, this.Collaborateur, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
				result.Append(CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoiDemat"));
			}
			else
			{
				result.AppendLine(CustomResource.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", this.CodeDossier, this.Collaborateur, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
				result.Append(CustomResource.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutReceptionDemat", CultureInfo.CurrentUICulture, this.InfoFichier.Name));
			}

			return result.ToString();
		}

		#endregion
	}
}
