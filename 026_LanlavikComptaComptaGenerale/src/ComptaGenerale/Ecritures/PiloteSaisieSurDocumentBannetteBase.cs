using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Classe de base pour les pilotes de saisie à partir d'un document de la bannette.
	/// </summary>
	public abstract class PiloteSaisieSurDocumentBannetteBase
	{
		#region === Champs privés ======

		private Guid _exerciceParDefautId;
		private readonly string _codeCollaborateur;
		private readonly List<Guid> _listeDocumentId;
		private IFournisseurDonneesSaisieEcriture _fournisseurDonnees;

		#endregion
		
		#region === Propriétés ========

		private Guid DossierId { get; set; }

		/// <summary>
		/// Resolved lazily through the abstract method on first use, then cached; an empty Guid
		/// result is asked for again on every access.
		/// </summary>
		private Guid ExerciceParDefautId
		{
			get
			{
				if (GuidHelper.IsNullOrEmpty(_exerciceParDefautId))
				{
					_exerciceParDefautId = ObtenirExerciceParDefautId();
				}
				return _exerciceParDefautId;
			}
		}

		private Guid UtilisateurId { get; set; }

		private EcritureRulesManager EcriRulesManager { get; set; }

		private List<Ecriture> ListeEcriture { get; set; }
		
		private Dictionary<Guid, IEnumerable<Guid>> DictionnaireExerciceIdJournauxIdsAchat { get; set; }
		
		private Dictionary<Guid, IEnumerable<Guid>> DictionnaireExerciceIdJournauxIdsVente { get; set; }

		#endregion
		
		#region === Constructeurs =======

		/// <summary>
		/// Constructeur de PiloteSaisieSurDocumentBannetteBase.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="codeColla">Code du collaborateur</param>
		/// <param name="utilisateurId">Identifiant de l'utilisateur</param>
		/// <param name="listeDocumentId">Liste de d'identifiant document correspondant aux factures</param>
		protected PiloteSaisieSurDocumentBannetteBase(Guid dossierId, string codeColla, Guid utilisateurId, List<Guid> listeDocumentId)
		{
			DossierId = dossierId;
			_codeCollaborateur = codeColla;
			UtilisateurId = utilisateurId;
			_listeDocumentId = listeDocumentId;
			ListeEcriture = new List<Ecriture>();
			DictionnaireExerciceIdJournauxIdsAchat = new Dictionary<Guid, IEnumerable<Guid>>();
			DictionnaireExerciceIdJournauxIdsVente = new Dictionary<Guid, IEnumerable<Guid>>();
		}

		#endregion

		#region === Propriétés publiques ===

		/// <summary>
		/// Created on first access, so a derived class must be able to answer
		/// ObtenirInstanceFournisseur before any data call.
		/// </summary>
		protected IFournisseurDonneesSaisieEcriture FournisseurDonnees
		{
			get
			{
				if (_fournisseurDonnees == null)
				{
					_fournisseurDonnees = ObtenirInstanceFournisseur();
				}

				return _fournisseurDonnees;
			}
		}
		
		/// <summary>
		/// Wraps the current list, so a later reassignment by sorting is not seen through an older
		/// wrapper.
		/// </summary>
		protected IReadOnlyCollection<Ecriture> CollectionEcritures => new ReadOnlyCollection<Ecriture>(ListeEcriture);

		#endregion

		#region === Méthodes publiques ===
		
		public BusinessResult Execute()
		{
			// Steps run in order and each one only if all earlier ones succeeded: check, context
			// set-up, entry creation, sort, then the derived Executer.
			BusinessResult execution = PeutExecuter();
			if (execution.IsSuccess)
			{
				execution.Merge(InitialiserContexte());
				if (execution.IsSuccess)
				{
					execution.Merge(InitialiserEcritures(FournisseurDonnees, EcriRulesManager));
				}

				if (execution.IsSuccess)
				{
					if (!ListeEcriture.IsNullOrEmpty())
					{
						// Sorting happens before Executer so derived classes always see entries in
						// date order.
						TrierListeEcriture(); 
						execution.Merge(Executer());
					}
					else
					{
						// An empty list after a successful set-up is reported as a warning, not an
						// error, and Executer is not called.
						execution.AddWarning(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurDocumentErrors.AucuneEcriture");
					}
				}
			}
			return execution;
		}

		#endregion
		
		#region === Méthodes virtuelles, abstraites et protégées ===
		
		/// <summary>
		/// Méthode abstraite à implémenter dans les pilotes de saisie.
		/// Permet la création des pièces.
		/// </summary>
		/// <returns>Résultat de l'exécution.</returns>
		protected abstract BusinessResult Executer();

		/// <summary>
		/// Permet de forcer le surcharge de l'exercice utilisé pour la création des écritures.
		/// </summary>
		/// <returns>L'identifiant de l'exercice à utiliser.</returns>
		protected abstract Guid ObtenirExerciceParDefautId();

		/// <summary>
		/// Permet d'obtenir l'instance correspondant à la classe d'accès aux données.
		/// </summary>
		/// <returns>Retourne l'instance correspondant à la classe d'accès aux données.</returns>
		protected abstract IFournisseurDonneesSaisieEcriture ObtenirInstanceFournisseur();

		/// <summary>
		/// Permet de savoir si l'éxecution est possible ou non.
		/// </summary>
		/// <returns>Résultat de l'exécution. Valorisé par défaut pour autoriser la création des écritures.</returns>
		protected virtual BusinessResult PeutExecuter()
		{
			return new BusinessResult();
		}

		#endregion

		#region === Méthodes privées ====
		
		private BusinessResult InitialiserContexte()
		{
			EcriRulesManager = new EcritureRulesManager();
			var infos = new EcritureRulesManagerParam
			{
				DossierId = DossierId
				, UtilisateurId = UtilisateurId
			};
			// The rules manager must exist before entries are built, since InitialiserEcritures is
			// handed this same instance.
			return FournisseurDonnees.InitialiserContexteParametrage(infos, EcriRulesManager.EcritureRules);
		}
		
		/// <summary>
		/// Permet d'initialiser les écritures.
		/// </summary>
		/// <param name="fournisseurDonnees">Fournisseur de données pour le tunnel de saisie.</param>
		/// <param name="ecriRulesManager">Manageur pour les règles de gestion de l'écriture.</param>
		/// <returns>Retourne le résultat de l'opération</returns>
		private BusinessResult InitialiserEcritures(IFournisseurDonneesSaisieEcriture fournisseurDonnees,
			IEcritureRulesManager ecriRulesManager)
		{
			BusinessResult resultatInitialisation = new BusinessResult();
			BusinessResult<List<DocumentBannette>> listeDocumentResult = fournisseurDonnees.ChargerListeDocumentBannetteParId(DossierId, _listeDocumentId, true);
			resultatInitialisation.Merge(listeDocumentResult);
			if (listeDocumentResult.IsSuccess && !listeDocumentResult.Value.IsNullOrEmpty())
			{
				// Initialisation du siret du dossier une seule fois pour éviter de boucler sur la liste des documents
				BusinessResult<DPEntreprise> dossierEnteprise =
					fournisseurDonnees.ChargerDPEntreprise(DossierId);
				resultatInitialisation.Merge(dossierEnteprise);
				// If the company record is missing, no entries are built and the result stays
				// successful, which leads to the no-entry warning.
				if (resultatInitialisation.IsSuccess && dossierEnteprise.Value is not null)
				{
					resultatInitialisation.Merge(InitialiserEcrituresDepuisDocuments(fournisseurDonnees,
						ecriRulesManager, listeDocumentResult.Value, dossierEnteprise.Value.NumeroSiret));
				}
			}
			return resultatInitialisation;
		}

		private BusinessResult InitialiserEcrituresDepuisDocuments(IFournisseurDonneesSaisieEcriture fournisseurDonnees,
			IEcritureRulesManager ecriRulesManager, List<DocumentBannette> listeDocumentBannette, string siretDossier)
		{
			BusinessResult resultatInitialisation = new BusinessResult();
			// The list is replaced, not appended to, so repeated runs do not pile up entries.
			ListeEcriture = new List<Ecriture>(listeDocumentBannette.Count);
			foreach (DocumentBannette documentBannette in listeDocumentBannette)
			{
				BusinessResult<Ecriture> initEcritureResult = InitialiserEcritureDepuisDocument(fournisseurDonnees,
					ecriRulesManager, documentBannette, siretDossier);
				resultatInitialisation.Merge(initEcritureResult);
				if (initEcritureResult.IsSuccessAndNotNull)
				{
					ListeEcriture.Add(initEcritureResult.Value);
				}
				// The first failure drops every entry built so far and stops, so Executer never
				// works on a partial batch.
				if (!resultatInitialisation.IsSuccess)
				{
					ListeEcriture.Clear();
					break;
				}
			}
			return resultatInitialisation;
		}

		private BusinessResult<Ecriture> InitialiserEcritureDepuisDocument(IFournisseurDonneesSaisieEcriture fournisseurDonnees,
			IEcritureRulesManager ecriRulesManager, DocumentBannette documentBannette, string siretDossier)
		{
			var initEcritureResult = new BusinessResult<Ecriture>();
			// Initialisation écriture issue du packaging # Facture associée
			BusinessResult<Ecriture> initEcriture = new BusinessResult<Ecriture>();
			// A document without invoice data uses the default period and no journal; one with
			// invoice data uses the period containing its document date.
			if (documentBannette.DonneesFacture is null)
			{
				initEcriture = ecriRulesManager.InitialiserEcriture(fournisseurDonnees, DossierId, ExerciceParDefautId, _codeCollaborateur, ProvenanceEcriture.Journee, Guid.NewGuid());
				initEcritureResult.Merge(initEcriture);
			}
			else
			{
				// Chargement de l'exercice de la facture
				BusinessResult<Periodes.Exercices.Exercice> exercice =
					fournisseurDonnees.DonnerExerciceParDate(DossierId, documentBannette.DonneesFacture.DatePiece);
				initEcritureResult.Merge(exercice);
				// A missing period for the invoice date leaves the result successful with no
				// value, so the document is skipped, not failed.
				if (initEcritureResult.IsSuccess && exercice.Value is not null)
				{
					// Récupération du journal : Achat ou vente
					BusinessResult<Guid> journal =
						ObtenirJournalId(fournisseurDonnees, documentBannette, exercice.Value.Id, siretDossier);
					initEcritureResult.Merge(journal);
					if (initEcritureResult.IsSuccess)
					{
						// Initialisation écriture depuis les données de la facture
						initEcriture = ecriRulesManager.InitialiserEcritureAvecDonneesFacture(fournisseurDonnees,
							DossierId, exercice.Value.Id, journal.Value, documentBannette.DonneesFacture.DatePiece,
							_codeCollaborateur, ProvenanceEcriture.Journee,
							documentBannette.DonneesFacture.DateEcheance, Guid.NewGuid());
						initEcritureResult.Merge(initEcriture);
					}
				}
			}
			// The document is attached only when an entry was created; a null value here makes the
			// caller skip the document.
			if (initEcritureResult.IsSuccess && initEcriture.Value is not null)
			{
				// Attachement du document à l'écriture
				initEcritureResult.Value = AttacherDocumentAEcriture(documentBannette, initEcriture.Value);
			}

			return initEcritureResult;
		}

		private Ecriture AttacherDocumentAEcriture(DocumentBannette documentBannette, Ecriture ecriture)
		{
			// Replaces any document list the entry already had with this single document, filed
			// under the entry's period.
			ecriture.ListeDocument = new List<GED.Document>
			{
				DocumentBannetteRules.ObtenirDocumentDepuisDocumentBannette(documentBannette,
					ecriture.EcritureInfosBase.PeriodeId, EnumTypeEmplacement.DossierPermanent)
			};
			ecriture.PossedeDocumentAssocie = true;
			return ecriture;
		}
		
		/// <summary>
		/// Détermine la nature du journal à utiliser : achat ou vente.
		/// </summary>
		/// <param name="fournisseurDonnees">Fournisseur des données du tunnel</param>
		/// <param name="documentBannette">Document de la bannette</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="siretDossier">Le numéro SIRET de l'entreprise du dossier</param>
		/// <returns>Le résultat de l'exécution contenant l'identifiant du journal.</returns>
		private BusinessResult<Guid> ObtenirJournalId(IFournisseurDonneesSaisieEcriture fournisseurDonnees,
			DocumentBannette documentBannette, Guid exerciceId, string siretDossier)
		{
			// Guid.Empty is returned when zero or several journals match, leaving the journal
			// choice open for the entry.
			var result = new BusinessResult<Guid> { Value = Guid.Empty };
			bool estTypeVente = EstFactureTypeVente(siretDossier, documentBannette.DonneesFacture);
			// Journals are loaded once per period and kind, then reused for later documents of the
			// same period.
			if ((estTypeVente && !DictionnaireExerciceIdJournauxIdsVente.ContainsKey(exerciceId)) ||
				(!estTypeVente && !DictionnaireExerciceIdJournauxIdsAchat.ContainsKey(exerciceId)))
			{
				result.Merge(AlimenterDictionnairesExercicesJournaux(fournisseurDonnees, exerciceId, estTypeVente));
			}

			if (result.IsSuccess)
			{
				// A journal is chosen only when exactly one sales or purchase journal exists for
				// the period.
				if (estTypeVente && DictionnaireExerciceIdJournauxIdsVente.ContainsKey(exerciceId) && DictionnaireExerciceIdJournauxIdsVente[exerciceId].HasOnlyOneElement())
				{
					result.Value = DictionnaireExerciceIdJournauxIdsVente[exerciceId].First();
				}

				if (!estTypeVente && DictionnaireExerciceIdJournauxIdsAchat.ContainsKey(exerciceId) && DictionnaireExerciceIdJournauxIdsAchat[exerciceId].HasOnlyOneElement())
				{
					result.Value = DictionnaireExerciceIdJournauxIdsAchat[exerciceId].First();
				}
			}

			return result;
		}

		/// <summary>
		/// Alimente les dictionnaires d'identifiants de journaux respectifs aux achats et ventes.
		/// </summary>
		/// <param name="fournisseurDonnees">Le fournisseur de données.</param>
		/// <param name="exerciceId">L'exercice en cours.</param>
		/// <param name="estTypeVente">L'information sur le type du journal à rechercher (vente si true, achat sinon).</param>
		/// <returns>Un résultat sans valeur.</returns>
		private BusinessResult AlimenterDictionnairesExercicesJournaux(IFournisseurDonneesSaisieEcriture fournisseurDonnees,
			Guid exerciceId, bool estTypeVente)
		{
			BusinessResult result = new BusinessResult();
			BusinessResult<IEnumerable<Journal>> journaux = fournisseurDonnees
				.ObtenirListeJournauxFiltree(new JournalQueryFilter
				{
					DossierId = DossierId
					, ExerciceId = exerciceId
					, ListeTypesJournaux = new List<TypeJournal>(){estTypeVente ? TypeJournal.Vente : TypeJournal.Achat},
				});
			result.Merge(journaux);
			if (result.IsSuccess)
			{
				// A null list is stored as empty so the period is not loaded again.
				if (journaux.Value != null)
				{
					if (estTypeVente)
					{
						// The stored sequence is a deferred Select over the returned journals,
						// evaluated again on each later read.
						DictionnaireExerciceIdJournauxIdsVente.Add(exerciceId, journaux.Value.Select(j => j.Id));
					}
					else
					{
						DictionnaireExerciceIdJournauxIdsAchat.Add(exerciceId, journaux.Value.Select(j => j.Id));
					}
				}
				else
				{
					if (estTypeVente)
					{
						DictionnaireExerciceIdJournauxIdsVente.Add(exerciceId, new List<Guid>());
					}
					else
					{
						DictionnaireExerciceIdJournauxIdsAchat.Add(exerciceId, new List<Guid>());
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Détermine s'il s'agit d'une facture de type vente.
		/// </summary>
		/// <param name="siretDossier">Le Num SIRET de l'entreprise du dossier</param>
		/// <param name="donneesFacture">L'objet sur les données de la facture.</param>
		/// <returns>True si cela correspond à une facture de vente, false sinon.</returns>
		private static bool EstFactureTypeVente(string siretDossier, InvoiceSyncDonneesFacture donneesFacture)
		{
			// An invoice counts as a sale only when the company ID of the file equals the seller
			// ID, ignoring case; a blank ID on either side, or no invoice data, means a purchase.
			return !string.IsNullOrWhiteSpace(siretDossier) && donneesFacture is not null &&
			       !string.IsNullOrWhiteSpace(donneesFacture.SiretVendeur) &&
			       siretDossier.Equals(donneesFacture.SiretVendeur, StringComparison.OrdinalIgnoreCase);
		}
		
		private void TrierListeEcriture()
		{
			// Entries with a document date come first in ascending order, and those without one go
			// last; for example dates 3, none, 1 sort as 1, 3, none.
			ListeEcriture = ListeEcriture.OrderBy(e=> !e.EcritureInfosBase.DatePiece.HasValue ? 1 : 0)
				.ThenBy(e=> e.EcritureInfosBase.DatePiece)
				.ToList();
		}
		#endregion
	}
}
