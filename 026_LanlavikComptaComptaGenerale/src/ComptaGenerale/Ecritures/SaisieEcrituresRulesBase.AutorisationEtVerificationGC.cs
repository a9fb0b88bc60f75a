using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public partial class SaisieEcrituresRulesBase : EcritureRules
	{
		#region Méthodes privées

		/// <summary>
		/// Créer la liste des codes analytiques d'une duplication
		/// et les listes des codes analytiques d'origine
		/// </summary>
		/// <param name="mvt">Mouvement d'origine</param>
		/// <param name="fournisseurDonnees">Fournisseur de données</param>
		/// <param name="listeCodeAxe">Liste des codes d'axe si déjà initialisée</param>
		/// <param name="listeCodesActivite">Liste des codes d'activité si déjà initialisée</param>
		/// <param name="listeCodesQuantite">Liste des codes de quantité si déjà initialisée</param>
		/// <param name="dicoCodesAxeEcriBase">Dictionnaire des codes des axes si déjà initialisé</param>
		/// <param name="dicoCodesActivitesEcriBase">Dictionnaire des codes des activités si déjà initialisé</param>
		/// <param name="dicoCodesQuantitesEcriBase">Dictionnaire des codes des quantités si déjà initialisé</param>
		/// <param name="listeCodesAxeSortie">Liste des codes d'axe</param>
		/// <param name="listeCodesActiviteSortie">Liste des codes d'activité</param>
		/// <param name="listeCodesQuantiteSortie">Liste des codes de quantité</param>
		/// <param name="dicoCodesAxeEcriBaseSortie">Dictionnaire des codes des axes</param>
		/// <param name="dicoCodesActiviteEcriBaseSortie">Dictionnaire des codes des activités</param>
		/// <param name="dicoCodesQuantiteEcriBaseSortie">Dictionnaire des codes des quantités</param>
		///CODE PAYS IFRS HOMOLOGATION
		/// <returns>Erreurs</returns>
		private static BusinessResult CreerListeCodeAnalytiqueDuplication(
			Mouvement mvt,
			IFournisseurDonneesEcriture fournisseurDonnees,
			List<string> listeCodeAxe,
			List<CodeActivite> listeCodesActivite,
			List<string> listeCodesQuantite,
			Dictionary<Guid, string> dicoCodesAxeEcriBase,
			Dictionary<Guid, CodeActivite> dicoCodesActivitesEcriBase,
			Dictionary<Guid, string> dicoCodesQuantitesEcriBase,
			out List<string> listeCodesAxeSortie,
			out List<CodeActivite> listeCodesActiviteSortie,
			out List<string> listeCodesQuantiteSortie,
			out Dictionary<Guid, string> dicoCodesAxeEcriBaseSortie,
			out Dictionary<Guid, CodeActivite> dicoCodesActiviteEcriBaseSortie,
			out Dictionary<Guid, string> dicoCodesQuantiteEcriBaseSortie
		)
		{
			// Fills the caller's lists and dictionaries in place and hands the same instances back
			// through the out parameters, so the caller must pass non-null collections. Errors
			// from every lookup are merged into one result, and the loop never stops early: an
			// axis or quantity that fails to load is skipped and the remaining assignments are
			// still processed.
			var result = new BusinessResult();
			string codeAnalytique = string.Empty;
			CodeActivite codeActivite;
			foreach (var affectAnalytique in mvt.ListeAffectationAnalytique)
			{
				// The axis code is looked up for each axis not yet in the axis dictionary, so every
				// axis of the movement is added once to the axis list and the axis dictionary.
				if (!dicoCodesAxeEcriBase.ContainsKey(affectAnalytique.AxeAnalytiqueId))
				{
					//Si rien dans le dictionnaire on lit l utilisation des axes
					var axeResult = fournisseurDonnees.DonnerAxeAnalytique(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, affectAnalytique.AxeAnalytiqueId);
					result.Merge(axeResult);
					if (axeResult.IsSuccess && axeResult.Value != null)
					{
						listeCodeAxe.Add(axeResult.Value.Code);
						// Guard against a duplicate key, since Dictionary.Add throws when the axis
						// id is already present. The out value is not used.
						if (!dicoCodesAxeEcriBase.TryGetValue(affectAnalytique.AxeAnalytiqueId, out codeAnalytique))
						{
							//On remplie  aussi le dictionnaire d'axe
							dicoCodesAxeEcriBase.Add(affectAnalytique.AxeAnalytiqueId, axeResult.Value.Code);
						}
					}
				}
				// An activity is recorded only when it has both an id and a radical code. An id
				// with a null radical is ignored, so it never reaches the activity dictionary that
				// RechercherActivite reads later.
				if (affectAnalytique.ActiviteId.HasValue && null != affectAnalytique.RadicalCodeActivite)
				{
					// The list takes one entry per assignment, so the same activity can appear
					// several times. The dictionary keeps only the first code seen for each id.
					listeCodesActivite.Add(affectAnalytique.RadicalCodeActivite);
					if (!dicoCodesActivitesEcriBase.TryGetValue(affectAnalytique.ActiviteId.Value, out codeActivite))
					{
						//On remplie  aussi le dictionnaire d'atciviite
						dicoCodesActivitesEcriBase.Add(affectAnalytique.ActiviteId.Value, affectAnalytique.RadicalCodeActivite);
					}
				}
				if (affectAnalytique.QteAnalytiqueId.HasValue)
				{
					var quantiteResult = fournisseurDonnees.DonnerQuantiteAnalytique(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, affectAnalytique.QteAnalytiqueId.Value);
					result.Merge(quantiteResult);
					if (quantiteResult.IsSuccess && quantiteResult.Value != null)
					{
						listeCodesQuantite.Add(quantiteResult.Value.Code);
						// The quantity dictionary is keyed by the id of the loaded quantity, not
						// by QteAnalytiqueId. RechercherQuantite must be given the same id.
						if (!dicoCodesQuantitesEcriBase.TryGetValue(quantiteResult.Value.Id, out codeAnalytique))
						{
							//On remplie  aussi le dictionnaire de quantité
							dicoCodesQuantitesEcriBase.Add(quantiteResult.Value.Id, quantiteResult.Value.Code);
						}
					}
				}
			}

			listeCodesAxeSortie = listeCodeAxe;
			listeCodesActiviteSortie = listeCodesActivite;
			listeCodesQuantiteSortie = listeCodesQuantite;
			dicoCodesAxeEcriBaseSortie = dicoCodesAxeEcriBase;
			dicoCodesActiviteEcriBaseSortie = dicoCodesActivitesEcriBase;
			dicoCodesQuantiteEcriBaseSortie = dicoCodesQuantitesEcriBase;

			return result;
		}

		/// <summary>
		/// Réinitialise l'écriture pour la duplication
		/// </summary>
		/// <param name="ecriture">Ecriture à dupliquer</param>
		/// <param name="datePiece">Date de Duplication</param>
		/// <param name="codeColla">Code du collaborateur</param>
		/// <param name="fournisseurDonnees">Fournisseur de donnée</param>
		///CODE PAYS IFRS HOMOLOGATION
		/// <returns>Errors</returns>
		private BusinessResult<Ecriture> ReinitialiserEcritureDupliquee(
			Ecriture ecriture,
			DateTime datePiece,
			string codeColla,
			IFournisseurDonneesEcriture fournisseurDonnees
		)
		{
			// Changes the entry passed in rather than a copy, and returns that same instance. The
			// caller keeps the duplicate under the original reference.
			var result = new BusinessResult<Ecriture>();
			result.Value = ecriture;
			// récupération de la date de pièce de l'écriture dupliquée
			ecriture.EcritureInfosBase.DatePiece = datePiece;

			// The new id must be set before the movement loop, because each movement's EcritureId
			// is copied from it.
			ecriture.Id = Guid.NewGuid();
			// The old piece number is cleared before DonnerNoPiece is called. If numbering fails
			// or returns null, the duplicate stays without a piece number and the error is carried
			// in the result.
			ecriture.EcritureInfosBase.NoPiece = null;

			//Recuperation du numero de piece
			var noPieceResult = DonnerNoPiece(ecriture, fournisseurDonnees);
			result.Merge(noPieceResult);
			if (noPieceResult.IsSuccess && noPieceResult.Value != null)
			{
				ecriture.EcritureInfosBase.NoPiece = noPieceResult.Value;
			}

			//Provenance
			var estUtilisateurCourantExterne = fournisseurDonnees.EstUtilisateurCourantExterne();
			result.Merge(estUtilisateurCourantExterne);
			// This reads Value even when the call failed. A failure then leaves the default value,
			// so the origin falls back to Manuelle while the error is still merged.
			if (estUtilisateurCourantExterne.Value)
				ecriture.EcritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.BordereauExterneImport;
			else
				ecriture.EcritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.Saisie;

			// Infos complémentaires d'ecriture
			ecriture.EcritureInfosComplementaire.EstModifiable = true;
			// A duplicate has not yet been declared for VAT, exported or validated, so these flags
			// and references are reset. Otherwise the copy would look already processed.
			ecriture.EcritureInfosComplementaire.EstDansDeclTVA = false;
			ecriture.EcritureInfosComplementaire.EstExporte = false;
			ecriture.EcritureInfosComplementaire.NoFiscal = string.Empty;

			// An existing entry mask is kept. Normal is set only when none was defined.
			if (!ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture.HasValue)
				ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;

			ecriture.EcritureInfosComplementaire.DateValidation = null;

			ecriture.EcritureInfosComplementaire.DateCreation = DateTime.Now;
			// Both dates are taken from a single DateTime.Now read, so creation and last
			// modification are equal to the tick.
			ecriture.EcritureInfosComplementaire.DateDerniereModif = ecriture.EcritureInfosComplementaire.DateCreation;
			ecriture.EcritureInfosComplementaire.CollaCreation = codeColla;
			ecriture.EcritureInfosComplementaire.NoTransfert = null;

			ecriture.EcritureInfosComplementaire.SiteCreation = null;

			// réinitialise l'Id, l'Id de l'écriture, la date de pièce
			// et les infos complementaires du mouvement
			foreach (var mvt in ecriture.ListeMouvement)
			{
				// réinitialise la date de pièce du mouvement
				mvt.MvtInfosBase.DatePiece = null;

				mvt.Id = Guid.NewGuid();
				mvt.MvtInfosBase.EcritureId = ecriture.Id;

				// Infos complémentaires du mouvement
				mvt.MvtInfosComplementaire.EstModifiable = true;
				mvt.MvtInfosComplementaire.EstVerrouille = false;
				mvt.MvtInfosComplementaire.DateOrigine = null;

				// Etat des mouvements de TVA
				if (mvt.MvtInfosTVA != null)
					mvt.MvtInfosTVA.EstIgnoreEncais = false;
			}

			return result;
		}

		// Récupérer l'id d'un compte
		private static BusinessResult<Guid> RechercherIdentifiantCompte(
			Guid dossierId, Guid exerciceId, Guid compteId,
			Dictionary<Guid, string> dicoCodesCompteEcriBase,
			IFournisseurDonneesEcriture fournisseurDonnees, string codeAlpha
		)
		{
			// Guid.Empty is returned with no error when the account id is not in the dictionary.
			// Callers cannot tell "unknown id" from "not looked up" except by checking for
			// Guid.Empty.
			var result = new BusinessResult<Guid> { Value = Guid.Empty };
			string codeCompte;

			if (dicoCodesCompteEcriBase.TryGetValue(compteId, out codeCompte))
			{
				// The account is reloaded by its code in the target dossier and year. The id can
				// therefore differ from compteId when the entry moves to another year.
				var compteResult = fournisseurDonnees.ChargerCompte(dossierId, exerciceId, codeCompte, NiveauContenuCompte.Base);
				result.Merge(compteResult);
				// A loaded account with an empty id counts as missing, and codeCompte and
				// codeAlpha are reported in the error.
				if (compteResult.IsSuccess && compteResult.Value != null && compteResult.Value.Id.IsNullOrEmpty() == false)
				{
					result.Value = compteResult.Value.Id;
				}
				else
				{
					result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.CompteInexistantExoDossier", codeCompte, codeAlpha);
				}
			}

			return result;
		}

		// Récupérer la TVA
		private static BusinessResult<TVA> RechercherTVA(
			Guid dossierId, Guid exerciceId, Guid tvaId,
			Dictionary<Guid, string> dicoCodesTVAEcriBase,
			IFournisseurDonneesEcriture fournisseurDonnees, string codeAlpha
		)
		{
			// When the VAT id is absent from the dictionary, this returns an empty TVA object and
			// no error.
			var result = new BusinessResult<TVA> { Value = new TVA() };
			string codeTVA;
			if (dicoCodesTVAEcriBase.TryGetValue(tvaId, out codeTVA))
			{
				var tvaResult = fournisseurDonnees.ChargerTVA(dossierId, codeTVA);
				result.Merge(tvaResult);
				// A VAT code found in the dossier is still rejected unless one of its per-year
				// rows matches exerciceId.
				if (tvaResult.IsSuccess && tvaResult.Value != null && tvaResult.Value.ListeTvaExo.Exists(t => t.ExerciceId.IsEqual(exerciceId)))
				{
					result.Value = tvaResult.Value;
				}
				else
				{
					result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAInexistantExoDossier", codeTVA, codeAlpha);
				}
			}
			return result;
		}

		// Récupérer l'axe
		private static BusinessResult<Axe> RechercherAxe(
			Guid dossierId, Guid exerciceId, Guid axeId,
			Dictionary<Guid, string> dicoCodesAxeEcriBase,
			IFournisseurDonneesEcriture fournisseurDonnees, string codeAlpha
		)
		{
			// As with VAT, an unknown axis id yields an empty Axe and no error. The lookup goes by
			// code in the target year.
			var result = new BusinessResult<Axe> { Value = new Axe() };
			string codeAxe;
			if (dicoCodesAxeEcriBase.TryGetValue(axeId, out codeAxe))
			{
				var axe = fournisseurDonnees.DonnerAxeAnalytique(dossierId, exerciceId, codeAxe);
				result.Merge(axe);
				if (axe.IsSuccess && axe.Value != null)
				{
					result.Value = axe.Value;
				}
				else
				{
					result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Axes.AxeInexistant, "ComptaGenerale.Ecritures.EcrituresErrors.CodeAxeInexistantExoDossier", codeAxe, codeAlpha);
				}
			}
			return result;
		}

		private static BusinessResult<Activite> RechercherActivite(
			Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId,
			Dictionary<Guid, CodeActivite> dicoCodesActiviteEcriBase,
			IFournisseurDonneesEcriture fournisseurDonnees, string codeAlpha
		)
		{
			// The activity is resolved under the given axis, so axeId must be the axis that is
			// valid in the target year.
			var result = new BusinessResult<Activite> { Value = new Activite() };
			CodeActivite codeActivite;
			if (dicoCodesActiviteEcriBase.TryGetValue(activiteId, out codeActivite))
			{
				var activite = fournisseurDonnees.DonnerActiviteAnalytique(dossierId, exerciceId, axeId, codeActivite);
				result.Merge(activite);
				if (activite.IsSuccess && activite.Value != null)
				{
					result.Value = activite.Value;
				}
				else
				{
					// The error reports the activity's Code, not the whole CodeActivite.
					result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ActiviteInexistante, "ComptaGenerale.Ecritures.EcrituresErrors.CodeActiviteInexistantExoDossier", codeActivite.Code, codeAlpha);
				}
			}
			return result;
		}

		// Récupérer la Quantité
		private static BusinessResult<Quantite> RechercherQuantite(
			Guid dossierId, Guid exerciceId, Guid quantiteId,
			Dictionary<Guid, string> dicoCodesQuantiteEcriBase,
			IFournisseurDonneesEcriture fournisseurDonnees, string codeAlpha
		)
		{
			// An unknown quantity id yields an empty Quantite and no error.
			var result = new BusinessResult<Quantite> { Value = new Quantite() };
			string codeQuantite;
			if (dicoCodesQuantiteEcriBase.TryGetValue(quantiteId, out codeQuantite))
			{
				var quantite = fournisseurDonnees.DonnerQuantiteAnalytique(dossierId, exerciceId, codeQuantite);
				result.Merge(quantite);
				if (quantite.IsSuccess && quantite.Value != null)
				{
					result.Value = quantite.Value;
				}
				else
				{
					result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Quantites.QuantiteInexistante, "ComptaGenerale.Ecritures.EcrituresErrors.CodeQuantiteInexistantExoDossier", codeQuantite, codeAlpha);
				}
			}
			return result;
		}



		#endregion

		#region Méthodes publiques

		#region Autorisation et vérification

		/// <summary>
		/// Donne le dernier numéro de pièce
		/// </summary>
		/// <param name="ecritureDupliquee">ecriture duppliquée</param>
		/// <param name="fournisseurDonnees">Fournisseur de données</param>
		///CODE PAYS IFRS HOMOLOGATION
		/// <returns>Numéro de pièce</returns>
		public virtual BusinessResult<string> DonnerNoPiece(
			Ecriture ecritureDupliquee,
			IFournisseurDonneesEcriture fournisseurDonnees
		)
		{
			// The numbering is computed from the duplicate alone, compared with a fresh empty
			// entry in memory, so no entry already being entered affects the number chosen. The
			// false flag is passed on as is.
			var representationEcritureDuplique = new RepresentationEcriture();
			representationEcritureDuplique.InitialiserRepresentationEcriture(ecritureDupliquee);

			var representationEcritureMemoire = new RepresentationEcriture();
			representationEcritureMemoire.InitialiserRepresentationEcriture(new Ecriture());

			// On remet en double quand on tombe là-dessus car cette méthode n'est appelée que en duplication
			return DonnerDernierNoPieceUtilisable(representationEcritureDuplique, representationEcritureMemoire, fournisseurDonnees, false);
		}

		/// <summary>
		/// Fonction qui teste si le journal de saisie est un journal mensuel
		/// </summary>
		/// <param name="dossierId">Contexte dossier</param>
		/// <param name="exerciceId">Contexte exercice</param>
		/// <param name="journalId">Contexte journal</param>
		/// <param name="fournisseurDonnees">Fournisseur de données</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult<bool> EstJournalSaisieMensuelle(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			// This hides the base method with the same signature. A true result is turned into a
			// duplication error, so the result carries both Value = true and an error. Callers
			// should read IsSuccess together with Value.
			var result = base.EstJournalSaisieMensuelle(dossierId, exerciceId, journalId, fournisseurDonnees);
			if (result.IsSuccess && result.Value)
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.DuplicationEcriImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcriMensuelleDuplicationImpossible");
			}
			return result;
		}

		/// <summary>
		/// Fonction qui teste si la provenance est de type "Ecriture de saisie mensuelle"
		/// </summary>
		/// <param name="provenance">provenance de l'ecriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult<bool> EstProvenanceSaisieMensuelle(ProvenanceEcriture provenance)
		{
			var result = new BusinessResult<bool> { Value = false };
			// Entries generated by monthly entry keep Value = true and also get the duplication
			// error.
			if (provenance == ProvenanceEcriture.GenerationEcritureSaisieMensuelle)
			{
				result.Value = true;
				result.AddError(BusinessErrorKindsCompta.Ecriture.DuplicationEcriImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcriMensuelleDuplicationImpossible");
			}

			return result;
		}

		/// <summary>
		/// Fonction qui vérifie si une duplication est autorisée
		/// </summary>
		/// <param name="dossierId">Contexte dossier</param>
		/// <param name="exerciceId">Contexte exercice</param>
		/// <param name="journalId">Contexte journal</param>
		/// <param name="provenance">provenance de l'ecriture</param>
		/// <param name="fournisseurDonnees">Fournisseur de données</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult<bool> EstDuplicationAutorisee(Guid dossierId, Guid exerciceId, Guid journalId, ProvenanceEcriture provenance, IFournisseurDonneesEcriture fournisseurDonnees)
		{
			var result = new BusinessResult<bool> { Value = false };

			// Both checks add an error whenever they find a monthly case. In that case IsSuccess
			// is false, Value stays false, and the error explains the refusal.
			var estJournalSaisieMensuelle = EstJournalSaisieMensuelle(dossierId, exerciceId, journalId, fournisseurDonnees);
			result.Merge(estJournalSaisieMensuelle);

			if (estJournalSaisieMensuelle.IsSuccess)
			{
				var estProvenanceSaisieMensuelle = this.EstProvenanceSaisieMensuelle(provenance);
				result.Merge(estProvenanceSaisieMensuelle);

				if (estProvenanceSaisieMensuelle.IsSuccess)
				{
					// Duplication is allowed only when neither the journal nor the origin is
					// monthly. For example, journal false and origin false gives true; either one
					// true gives false.
					result.Value = !(estJournalSaisieMensuelle.Value || estProvenanceSaisieMensuelle.Value);
				}
			}
			return result;
		}

		/// <summary>
		/// Fonction qui indique si la provenance de l'ecriture est de type "Ecriture globale Caisse Magasin"
		/// </summary>
		/// <param name="provenance">provenance de l'ecriture</param>
		/// <returns>résultat</returns>
		public virtual bool EstEcritureTypeeGC(ProvenanceEcriture provenance)
		{
			return provenance == ProvenanceEcriture.EcritureGlobaleCaissesMagasins;
		}

		/// <summary>
		/// Fonction qui indique si la provenance de l'ecriture est de type "Ecriture globale Caisse Magasin"
		/// et le compte de type "Compte Caisse/magasin"
		/// </summary>
		/// <param name="dossierId">dossierId</param>
		/// <param name="exerciceId">exerciceId</param>
		/// <param name="compteId">compteId</param>
		/// <param name="provenance">provenance</param>
		/// <param name="fournisseurDonneesEcriture">fournisseurDonneesEcriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult<bool> EstEcritureGCCompteGC(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			var result = new BusinessResult<bool> { Value = false };

			// No lookup happens for a non-GC origin or an empty account id, and the result is
			// false with no error.
			if (EstEcritureTypeeGC(provenance) && !compteId.IsNullOrEmpty())
			{
				var compte = fournisseurDonneesEcriture.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.All);
				result.Merge(compte);
				// Value is checked without IsSuccess, so a failed load whose Value is null counts
				// as "not GC" and the error is merged.
				if (compte.Value != null && compte.Value.CompteInfosBase.EstCompteGC)
				{
					result.Value = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Fonction qui indique si une modification du compte de type Caisse/magasin est autorisée
		/// </summary>
		/// <param name="dossierId">dossierId</param>
		/// <param name="exerciceId">exerciceId</param>
		/// <param name="compteId">compteId</param>
		/// <param name="compteProposeId">compteProposeId</param>
		/// <param name="provenance">provenance</param>
		/// <param name="fournisseurDonneesEcriture">fournisseurDonneesEcriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerModificationCptMvtGC(Guid dossierId, Guid exerciceId, Guid compteId, Guid compteProposeId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			var result = new BusinessResult();

			// The current account is checked first. When it is a GC account, the change is refused
			// outright and the proposed account is never loaded.
			var estEcritureGCCompteGCResult = EstEcritureGCCompteGC(dossierId, exerciceId, compteId, provenance, fournisseurDonneesEcriture);
			result.Merge(estEcritureGCCompteGCResult);
			if (estEcritureGCCompteGCResult.IsSuccess)
			{
				if (estEcritureGCCompteGCResult.Value)
					result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.CompteGCModificationImpossible");
				else
				{
					// Even when the current account is not GC, moving the movement onto a GC
					// account is refused with the same key used when creating a GC movement.
					var estEcriGCCompteGCResult = EstEcritureGCCompteGC(dossierId, exerciceId, compteProposeId, provenance, fournisseurDonneesEcriture);
					result.Merge(estEcriGCCompteGCResult);
					if (estEcriGCCompteGCResult.IsSuccess && estEcriGCCompteGCResult.Value)
					{
						result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.CptGCCreationMvtImpossible");
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Fonction qui indique si une modification du montant du mouvement de type Caisse/magasin est autorisée
		/// </summary>
		/// <param name="dossierId">dossierId</param>
		/// <param name="exerciceId">exerciceId</param>
		/// <param name="compteId">compteId</param>
		/// <param name="provenance">provenance</param>
		/// <param name="fournisseurDonneesEcriture">fournisseurDonneesEcriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerModifMontantMvtGC(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			var result = new BusinessResult();

			var estEcritureGCCompteGCResult = EstEcritureGCCompteGC(dossierId, exerciceId, compteId, provenance, fournisseurDonneesEcriture);
			result.Merge(estEcritureGCCompteGCResult);
			if (estEcritureGCCompteGCResult.IsSuccess && estEcritureGCCompteGCResult.Value)
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.CompteGCModificationMontantImpossible");
			}

			return result;
		}


		/// <summary>
		/// Fonction qui indique si une création de mouvement de type  Caisse/magasin est autorisée
		/// </summary>
		/// <param name="dossierId">dossierId</param>
		/// <param name="exerciceId">exerciceId</param>
		/// <param name="compteId">compteId</param>
		/// <param name="provenance">provenance</param>
		/// <param name="fournisseurDonneesEcriture">fournisseurDonneesEcriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerCreationMvtGC(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			var result = new BusinessResult();

			var estEcritureGCCompteGCResult = EstEcritureGCCompteGC(dossierId, exerciceId, compteId, provenance, fournisseurDonneesEcriture);
			result.Merge(estEcritureGCCompteGCResult);
			if (estEcritureGCCompteGCResult.IsSuccess && estEcritureGCCompteGCResult.Value)
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.CptGCCreationMvtImpossible");
			}

			return result;
		}

		/// <summary>
		/// Fonction qui indique si une suppression du mouvement de type Caisse/magasin est autorisée
		/// </summary>
		/// <param name="dossierId">dossierId</param>
		/// <param name="exerciceId">exerciceId</param>
		/// <param name="compteId">compteId</param>
		/// <param name="provenance">provenance</param>
		/// <param name="fournisseurDonneesEcriture">fournisseurDonneesEcriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerSuppressionMvtGC(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			var result = new BusinessResult();

			var estEcritureGCCompteGCResult = EstEcritureGCCompteGC(dossierId, exerciceId, compteId, provenance, fournisseurDonneesEcriture);
			result.Merge(estEcritureGCCompteGCResult);
			if (estEcritureGCCompteGCResult.IsSuccess && estEcritureGCCompteGCResult.Value)
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.CompteGCSuppressionImpossible");
			}

			return result;
		}

		/// <summary>
		/// Fonction qui indique si une insertion de mouvement de type Caisse/magasin est autorisée
		/// </summary>
		/// <param name="dossierId">dossierId</param>
		/// <param name="exerciceId">exerciceId</param>
		/// <param name="compteId">compteId</param>
		/// <param name="provenance">provenance</param>
		/// <param name="fournisseurDonneesEcriture">fournisseurDonneesEcriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerInsertionMvtGC(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			var result = new BusinessResult();

			var estEcritureGCCompteGCResult = EstEcritureGCCompteGC(dossierId, exerciceId, compteId, provenance, fournisseurDonneesEcriture);
			result.Merge(estEcritureGCCompteGCResult);
			if (estEcritureGCCompteGCResult.IsSuccess && estEcritureGCCompteGCResult.Value)
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.CompteGCInsertionImpossible");
			}

			return result;
		}

		public virtual BusinessResult ControlerInsertionMvt(Guid dossierId, Guid exerciceId, Guid compteId,
																											ProvenanceEcriture provenance,
																											IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
		{
			// Plain delegation: inserting any movement follows the GC insertion rule.
			return ControlerInsertionMvtGC(dossierId, exerciceId, compteId, provenance, fournisseurDonneesEcriture);
		}


		/// <summary>
		/// Fonction qui indique si une suppression de l'écriture de type Caisse/magasin est autorisée
		/// </summary>
		/// <param name="provenance">provenance de l'ecriture</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerSuppressionEcritureGC(ProvenanceEcriture provenance)
		{
			var result = new BusinessResult();
			// Dans tous les cas on interdit la suppression d'écritures de Caisse Magasin
			if (EstEcritureTypeeGC(provenance))
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureGCSuppressionImpossible");
			}

			return result;
		}

		/// <summary>
		/// Fonction qui indique si une modification de l'écriture est autorisée
		/// </summary>
		/// <param name="representation">représentation de l'ecriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerModificationEcriture(IRepresentationEcriture representation, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			var result = new BusinessResult();
			var ecriture = representation.DonnerEcriture();
			var ecritureDeBase = representation.DonnerEcritureInfosBase();
			// Only the entry's situation (dossier, year, period, journal) is checked here. GC
			// rules are checked separately through ControlerModificationEcriGC.
			var resultSituation = ControlerModifEcriSituation(
				ecriture.DossierId,
				ecritureDeBase.ExerciceId,
				ecritureDeBase.PeriodeId,
				ecritureDeBase.JournalId,
				fournisseur);
			result.Merge(resultSituation);
			return result;
		}

		/// <summary>
		/// Fonction qui indique si une modification de l'écriture de type "Ecriture globale Caisse Magasin" est autorisée
		/// </summary>
		/// <param name="provenance">provenance de l'ecriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>résultat</returns>
		public virtual BusinessResult ControlerModificationEcriGC(ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			var result = new BusinessResult();

			var estAutoriseCorrectEcriGCResult = fournisseur.AutorisationCorrectEcriGC();
			result.Merge(estAutoriseCorrectEcriGCResult);

			// Value is used even when reading the authorisation failed. The default false then
			// makes GC entries non-editable, and the read error is kept as well.
			result.Merge(ControlerModificationEcritureGC(provenance, estAutoriseCorrectEcriGCResult.Value));

			return result;
		}

		/// <summary>
		/// Fonction qui indique si une modification de l'écriture de type "Ecriture globale Caisse Magasin" est autorisée
		/// </summary>
		/// <param name="provenance">provenance de l'ecriture</param>
		/// <param name="estAutoriseCorrectEcriGC">correction des écritures Caisse Magasin autorisée</param>
		/// <returns>résultat</returns>
		public static BusinessResult ControlerModificationEcritureGC(ProvenanceEcriture provenance, bool estAutoriseCorrectEcriGC)
		{
			var result = new BusinessResult();

			// GC entries can be corrected only with the explicit authorisation. Every other origin
			// always passes.
			if (provenance == ProvenanceEcriture.EcritureGlobaleCaissesMagasins && !estAutoriseCorrectEcriGC)
			{
				result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureGCModificationImpossible");
			}

			return result;
		}

		#endregion
		#endregion
	}
}
