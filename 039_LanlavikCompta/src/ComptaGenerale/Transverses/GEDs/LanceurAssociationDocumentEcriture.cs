using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs
{
	/// <summary>
	/// Classe de lancement de l'action "Associer un document à une écriture comptable".
	/// </summary>
	public sealed class LanceurAssociationDocumentEcriture
	{
		#region Champs privés de classe
		/// <summary>
		/// Contexte d'objet.
		/// </summary>
		private static ObjectContext objContext = new ObjectContext(null);
		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur en masquant le constructeur public.
		/// </summary>
		private LanceurAssociationDocumentEcriture()
		{ }
		#endregion

		#region Méthodes publiques de classe
		/// <summary>
		/// Créer la commande à associer dans la barre d'outils 
		/// du module Comptabilité Générale.
		/// </summary>
		/// <param name="commandOwnerType">Type de la vue propriétaire de la commande.</param>
		/// <returns>La commande créée.</returns>
		public static DelegateCommand CreerDelegateCommandLancementAssociationDocumentEcriture (System.Type commandOwnerType)
		{
			return new DelegateCommand (
				"LancementAssociationDocumentEcritureCommand",
				commandOwnerType,
				LancementAssociationDocumentEcritureCommandExecuted,
				LancementAssociationDocumentEcritureCommandCanExecute);
		}
		#endregion
		#region Méthodes privées de classe
		/// <summary>
		/// Exécuter la commande de lancement.
		/// </summary>
		/// <param name="parameter">Paramètre de la commande (contexte à utiliser).</param>
		private static void LancementAssociationDocumentEcritureCommandExecuted (System.Object parameter)
		{
			MessageBoxResult msgBoxResult = DialogBox.ShowMessage ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.ChoixJournal", MessageBoxButton.YesNo);
			// DansJournal is the starting value. Any dialog result other than Yes or No leaves the
			// journal mode in place.
			TypeTraitementAssociationDocument typeTraitement = TypeTraitementAssociationDocument.DansJournal;

			switch (msgBoxResult)
			{
				case MessageBoxResult.Yes:
					typeTraitement = TypeTraitementAssociationDocument.DansJournal;
					break;
				case MessageBoxResult.No:
					typeTraitement = TypeTraitementAssociationDocument.HorsJournal;
					break;
			}

			AttacherListeDocumentEcriture (typeTraitement);
		}
		/// <summary>
		/// Tester si le lancement de la commande est actif.
		/// </summary>
		/// <param name="parameter">Paramètre de la commande (contexte à utiliser).</param>
		/// <returns>True si la commande est actif, false sinon.</returns>
		private static bool LancementAssociationDocumentEcritureCommandCanExecute (System.Object parameter)
		{
			// Always enabled; folder and year checks happen only once the command runs.
			return true;
		}

		/// <summary>
		/// Méthode d'écriture d'une liste dans un rapport.
		/// </summary>
		/// <param name="rapport">Rapport à compléter.</param>
		/// <param name="message">Message d'entête de la liste.</param>
		/// <param name="listeElement">Liste des éléments à ajouter au rapport.</param>
		/// <returns>Le rapport complété.</returns>
		private static StringBuilder EcrireRapportListe (StringBuilder rapport, string message, List<string> listeElement)
		{
			// An empty list adds nothing, not even the heading or the blank line.
			if (listeElement.Count > 0)
			{
				_ = rapport.AppendLine ();
				_ = rapport.AppendLine (message);
				listeElement.ForEach ((element) => { _ = rapport.AppendLine (element); });
			}

			return rapport;
		}

		/// <summary>
		/// Méthode générique d'écriture du rapport de fin de traitement.
		/// </summary>
		/// <param name="rapport">Rapport à compléter.</param>
		/// <param name="listeFichierNonConforme">Liste de fichiers non conforme à traiter.</param>
		/// <returns>Le rapport complété.</returns>
		private static StringBuilder EcrireRapport (StringBuilder rapport, List<string> listeFichierNonConforme)
		{
			// Used when a folder holds no valid file: the "nothing to process" heading, followed
			// by the rejected files, if any.
			_ = rapport.AppendLine (ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.RienATraiter"));
			rapport = EcrireRapportListe (rapport, ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.FichiersNonTraites"), listeFichierNonConforme);

			return rapport;
		}
		/// <summary>
		/// Méthode d'écriture du rapport de fin de traitement.
		/// </summary>
		/// <param name="rapport">Rapport à compléter.</param>
		/// <param name="brDocumentsAssocies">Résultat de l'association des documents en écritures comptables.</param>
		/// <param name="listeFichierNonConforme">Liste de fichiers non conforme à traiter.</param>
		/// <param name="documentEstAffecte">Indique si un document a bien été traité.</param>
		/// <returns>Le rapport complété.</returns>
		private static StringBuilder EcrireRapport (StringBuilder rapport, List<string> listeFichierNonConforme, Data.BusinessResult<List<string>> brDocumentsAssocies, bool documentEstAffecte)
		{
			// On failure, the service's list of unassociated files is ignored and only its
			// violations are written.
			if (brDocumentsAssocies.IsSuccess)
			{
				// documentEstAffecte decides between the "finished" and "nothing to process"
				// headings. It does not depend on whether the unassociated list is empty.
				if (documentEstAffecte)
				{
					_ = rapport.AppendLine (ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.TraitementTermine"));
				}
				else
				{
					_ = rapport.AppendLine (ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.RienATraiter"));
				}

				rapport = EcrireRapportListe (rapport, ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.FichiersNonAssocies"), brDocumentsAssocies.Value);
			}
			else
			{
				rapport = EcrireRapportErreurs (rapport, brDocumentsAssocies);
			}

			if (listeFichierNonConforme.Count > 0)
			{
				_ = rapport.AppendLine ();
				_ = rapport.AppendLine (ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.FichiersNonTraites"));
				listeFichierNonConforme.ForEach ((fichier) => { _ = rapport.AppendLine (fichier); });
			}

			return rapport;
		}
		/// <summary>
		/// Méthode d'écriture des erreurs dans le rapport de fin de traitement.
		/// </summary>
		/// <param name="rapport">Rapport à compléter.</param>
		/// <param name="brErreurs">Résultat de l'opération.</param>
		/// <returns>Le rapport complété.</returns>
		private static StringBuilder EcrireRapportErreurs (StringBuilder rapport, Data.BusinessResult brErreurs)
		{
			Data.BusinessViolationCollection allViolations = brErreurs.AllViolations ();

			// A result with no violations leaves the report unchanged.
			if (!allViolations.IsNullOrEmpty ())
			{
				foreach (Data.Internal.BusinessViolation violation in allViolations)
				{
					_ = rapport.AppendLine (violation.Message);
				}
			}

			return rapport;
		}

		/// <summary>
		/// Association des documents PDF non associés en écriture comptables.
		/// </summary>
		private static void AttacherListeDocumentEcriture (TypeTraitementAssociationDocument traitement)
		{
			Wait.ShowWaitStatus ();

			System.Guid dossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			List<string> listeFichierConforme = new List<string> ();
			List<string> listeFichierNonConforme = new List<string> ();

			// A new Key is generated on each run, so every launch opens its own report context.
			ConsultRapportTraitmtContexte consultRapportTraitmtContexte = new ConsultRapportTraitmtContexte () { Key = System.Guid.NewGuid (), Titre = ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.TitreRapport") };
			StringBuilder rapport = new StringBuilder ();
			Data.BusinessResult brRapport = new Data.BusinessResult ();
			bool documentEstAffecte = false;

			_ = rapport.AppendLine ("-------------------------------------------------------");
			FiltreExercice filtreExercice = new FiltreExercice ()
			{
				DossierId = dossierId,
				EtatExercice = FiltreEtatExercice.Ouvert
			};
			Data.BusinessResult<List<Exercice>> brExercice = objContext.InstanceFor<ExerciceDataProvider> (ExerciceDataProvider.Description).ChargerListeExercice (filtreExercice);
			brRapport.Merge (brExercice);

			// Each open fiscal year gets its own block in the report: a header with its start and
			// end dates, the body, then the dashed separator. Because IsSuccess is part of the
			// loop condition, a failed year load produces no iterations, and the report holds only
			// the opening separator.
			for (int i = 0; brExercice.IsSuccess && i < brExercice.Value.Count; i++)
			{
				_ = rapport.AppendLine (string.Format (CultureInfo.CurrentCulture, "Exercice {0:d} - {1:d} : ", brExercice.Value[i].DtDeb, brExercice.Value[i].DtFin));

				Data.BusinessResult<Common.GED.InfosEmplacementDocumentsGed> brEmplacementGED = GEDHelper.ObtenirEmplacementDocumentsGed (brExercice.Value[i].Id);
				brRapport.Merge (brEmplacementGED);

				// Directory.Exists returns false for a null or empty path. Such a location is
				// treated like a missing folder rather than throwing.
				if (brEmplacementGED.IsSuccess && brEmplacementGED.Value is not null && Directory.Exists (brEmplacementGED.Value.CheminEmplacementComptaGenerale))
				{
					TrierFichierATraiter (brEmplacementGED.Value.CheminEmplacementComptaGenerale, traitement, listeFichierConforme, listeFichierNonConforme);

					// With no valid PDF in the folder, no association service is called. The
					// generic report still lists the rejected files.
					if (!listeFichierConforme.IsEmpty ())
					{
						switch (traitement)
						{
							case TypeTraitementAssociationDocument.DansJournal:
								rapport = TraiterAssociationDocumentEcritureAvecJournal (rapport, dossierId, brExercice.Value[i].Id, listeFichierConforme, listeFichierNonConforme, out documentEstAffecte);
								break;
							case TypeTraitementAssociationDocument.HorsJournal:
								rapport = TraiterAssociationDocumentEcritureSansJournal (rapport, dossierId, brExercice.Value[i].Id, listeFichierConforme, listeFichierNonConforme, out documentEstAffecte);
								break;
						}
					}
					else
					{
						rapport = EcrireRapport (rapport, listeFichierNonConforme);
					}
				}
				else 
				{
					// Reached when the location lookup failed, returned null, or points to a
					// missing folder. Only the missing-folder case writes text here; lookup
					// failures appear through the error dump that follows.
					if (brEmplacementGED.Value is not null && !Directory.Exists (brEmplacementGED.Value.CheminEmplacementComptaGenerale))
					{
						_ = rapport.AppendLine (ApplicationResources.Instance.GetString ("ComptaGenerale.Transverses.GED.AssociationDocumentEcriture.DossierGEDIntrouvable"));
						_ = rapport.AppendLine (brEmplacementGED.Value.CheminEmplacementComptaGenerale);
					}
				}

				// brRapport is never reset inside the loop. Every violation merged so far,
				// including those from earlier years and the year load, is written again under
				// each later year.
				rapport = EcrireRapportErreurs (rapport, brRapport);
				_ = rapport.AppendLine ("-------------------------------------------------------");
			}
			

			consultRapportTraitmtContexte.Rapport = rapport.ToString ();
			UIFormProxy<ConsultationRapportTraitmtFormProxy>.Instance.ShowConsultRapportTraitmt (consultRapportTraitmtContexte);
		}
		/// <summary>
		/// Méthode de tri des fichiers à traiter.
		/// </summary>
		/// <param name="cheminRepertoire">Chemin du dossier GED.</param>
		/// <param name="traitement">Type de traitement.</param>
		/// <param name="listeFichierConforme">Liste de fichier conforme.</param>
		/// <param name="listeFichierNonConforme">Liste de fichier non conforme.</param>
		private static void TrierFichierATraiter (string cheminRepertoire, TypeTraitementAssociationDocument traitement, List<string> listeFichierConforme, List<string> listeFichierNonConforme)
		{
			// The two lists are created once by the caller and reused for every fiscal year.
			// Clearing them here keeps files from an earlier year's folder out of the sort and out
			// of the report for the current year.
			listeFichierConforme.Clear ();
			listeFichierNonConforme.Clear ();

			foreach (string fichier in Directory.GetFiles (cheminRepertoire))
			{
				// Validity depends on both the processing mode and the "pdf" extension. Any file
				// the rule rejects, whatever its type, is reported as not processed.
				if (LanceurAssociationDocumentEcritureRules.EstFichierValide (fichier, traitement, "pdf"))
				{
					listeFichierConforme.Add (fichier);
				}
				else
				{
					listeFichierNonConforme.Add (fichier);
				}
			}
		}

		/// <summary>
		/// Méthode d'association de documents en écriture comptable sans journal.
		/// </summary>
		/// <param name="rapport">Rapport à compléter.</param>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="listeFichierConforme">Liste de fichiers conformes à traiter.</param>
		/// <param name="listeFichierNonConforme">Liste de fichiers non conforme à traiter.</param>
		/// <param name="documentEstAffecte">Indique si un document a bien été traité.</param>
		private static StringBuilder TraiterAssociationDocumentEcritureSansJournal (StringBuilder rapport, System.Guid dossierId, System.Guid exerciceId, List<string> listeFichierConforme, List<string> listeFichierNonConforme, out bool documentEstAffecte)
		{
			// Unlike the journal variant, this path always calls the service once the folder holds
			// at least one valid file.
			Data.BusinessResult<List<string>> brDocAssocies = ServiceModel.ServiceProviderHelper<Common.GED.IDocumentService>.Instance.AssocierListeDocumentSansJournalPrListeEcriture (dossierId, exerciceId, listeFichierConforme, out documentEstAffecte);
			
			return EcrireRapport (rapport, listeFichierNonConforme, brDocAssocies, documentEstAffecte);
		}
		/// <summary>
		/// Méthode d'association de documents en écriture comptable avec journal.
		/// </summary>
		/// <param name="rapport">Rapport à compléter.</param>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="listeFichierConforme">Liste de fichiers conformes à traiter.</param>
		/// <param name="listeFichierNonConforme">Liste de fichiers non conforme à traiter.</param>
		/// <param name="documentEstAffecte">Indique si un document a bien été traité.</param>
		private static StringBuilder TraiterAssociationDocumentEcritureAvecJournal (StringBuilder rapport, System.Guid dossierId, System.Guid exerciceId, List<string> listeFichierConforme, List<string> listeFichierNonConforme, out bool documentEstAffecte)
		{
			Data.BusinessResult<IEnumerable<ComptaGenerale.ParametresGeneraux.Journaux.Journal>> brListeJournal = objContext.InstanceFor<ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider> (ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).ChargerListeJournal (UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine, dossierId, exerciceId);
			StringBuilder rapportTraitementFichier = rapport;
			// If the journals cannot be loaded, or there are none, no association is tried. The
			// report comes back unchanged and documentEstAffecte stays false. The journal load
			// result is not merged anywhere, so its violations do not reach the report.
			documentEstAffecte = false;

			if (brListeJournal.IsSuccess && !brListeJournal.Value.IsEmpty ())
			{
				// brListeJournal.Value is passed as loaded, so the service receives every journal
				// of the fiscal year.
				Data.BusinessResult<List<string>> brDocAssocies = ServiceModel.ServiceProviderHelper<Common.GED.IDocumentService>.Instance.AssocierListeDocumentPrListeEcriture (dossierId, exerciceId, listeFichierConforme, brListeJournal.Value, out documentEstAffecte);

				rapportTraitementFichier = EcrireRapport (rapport, listeFichierNonConforme, brDocAssocies, documentEstAffecte);
			}

			return rapportTraitementFichier;
		}
		#endregion
	}
}
