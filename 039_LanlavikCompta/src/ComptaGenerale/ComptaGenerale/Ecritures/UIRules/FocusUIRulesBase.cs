using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	public abstract class FocusUIRulesBase<TEnumCol, TFocusParam> : FocusUIRules
		where TEnumCol : struct
		where TFocusParam : FocusParamBase
	{
		/// <summary>Détermine la colonne suivante, à partir d'une colonne initiale et d'un sens. On peut aller dans le sens souhaité ou non.</summary> 
		/// <param name="colonneInitiale">Colonne initiale, si null on part du début.</param>
		/// <param name="sensInverse">Aller dans le sens inverse ?</param>
		public abstract TEnumCol? DonnerColonneSuivante(TEnumCol? colonneInitiale, bool sensInverse);

		/// <summary>Détermine si la saisie doit s'arrêter sur une colonne.</summary>
		/// <param name="colonne">Colonne à examiner.</param>
		/// <param name="param">Paramètre de focus.</param>
		public abstract BusinessResult<bool> ArreterColonne(TEnumCol colonne, TFocusParam param);

		/// <summary>Détermine la colonne vers laquelle le focus doit aller. A partir d'une colonne initiale et d'un sens, en prenant en compte les colonnes bloquées.</summary>
		/// <param name="colonneInitiale">Colonne initiale, si null on part du début.</param>
		/// <param name="param">Paramètre de focus.</param>
		public BusinessResult<TEnumCol?> DeterminerFocusColonne(TEnumCol? colonneInitiale, TFocusParam param)
		{
			// The starting column itself is never examined: the walk begins at the column after
			// it, or at the first column when colonneInitiale is null.
			TEnumCol? colonne = DonnerColonneSuivante(colonneInitiale, param.SensInverse);
			return DeterminerColonneArret(colonne, param);
		}

		/// <summary>Détermine la colonne vers laquelle le focus doit aller. A partir d'une colonne souhaitée, en prenant en compte les colonnes bloquées.</summary>
		/// <param name="colonneSouhaitee">Colonne souhaitée.</param>
		/// <param name="param">Paramètre de focus.</param>
		public BusinessResult<TEnumCol?> DeterminerFocusColonne(TEnumCol colonneSouhaitee, TFocusParam param)
		{
			// The requested column is examined first; if it is not a stop, the walk continues from
			// it in the direction given by param.SensInverse.
			return DeterminerColonneArret(colonneSouhaitee, param);
		}

		private BusinessResult<TEnumCol?> DeterminerColonneArret(TEnumCol? colonne, TFocusParam param)
		{
			BusinessResult<TEnumCol?> result = new BusinessResult<TEnumCol?>();
			bool estArreteUI = false;
			// The loop ends on the first column where ArreterColonne returns true, or when
			// DonnerColonneSuivante returns null at the end of the sequence; in that case the
			// result value is null and no column receives the focus. Merged errors do not stop the
			// walk: a failed check leaves its Value as returned and the walk continues.
			while ((estArreteUI == false)
				&& (colonne.HasValue == true))
			{
				// Each check's messages are merged, so the result carries the errors of every
				// column skipped on the way, not only of the column where the walk stops.
				BusinessResult<bool> estArreteUIResult = this.ArreterColonne(colonne.Value, param);
				result.Merge(estArreteUIResult);
				estArreteUI = estArreteUIResult.Value;
				if (estArreteUI == false)
				{
					colonne = this.DonnerColonneSuivante(colonne.Value, param.SensInverse);
				}
			}
			result.Value = colonne;
			return result;
		}

		/// <summary>Détermine si la saisie doit s'arrêter sur la colonne "No pièce".</summary>
		/// <param name="fournisseur">Fournisseur de données.</param>
		/// <param name="representation">représentation de l'écriture.</param>
		public virtual BusinessResult<bool> ArretSurNoPiece(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationEcriture representation)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			IEcriture ecriture = representation.DonnerEcriture();
			IEcritureInfosBase ecritureInfosBase = representation.DonnerEcritureInfosBase();
			BusinessResult<Journal> journalResult = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
			result.Merge(journalResult);
			// On a failed or empty lookup Value is left unassigned, so the result holds the
			// default of bool, which is false.
			if (journalResult.IsSuccess == true && journalResult.Value != null)
			{
				result.Value = journalResult.Value.EstArretNoPiece;
			}
			return result;
		}

		/// <summary>Détermine si la saisie doit s'arrêter sur la colonne "Date facture".</summary>
		/// <param name="fournisseur">Fournisseur de données.</param>
		/// <param name="representation">représentation de l'écriture.</param>
		public virtual BusinessResult<bool> ArreterDateFacture(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationEcriture representation)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			// Defaults to false, so a failed or empty journal lookup never stops on this column.
			result.Value = false;
			IEcriture ecriture = representation.DonnerEcriture();
			IEcritureInfosBase ecritureInfosBase = representation.DonnerEcritureInfosBase();
			BusinessResult<Journal> journalResult = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
			result.Merge(journalResult);
			if (journalResult.IsSuccess == true && journalResult.Value != null && journalResult.Value.EstArretDateFacture == true)
			{
				result.Value = true;
			}
			return result;
		}

		/// <summary>Détermine si la saisie doit s'arrêter sur la colonne "Code TVA".</summary>
		/// <param name="fournisseur">Fournisseur de données.</param>
		/// <param name="representation">représentation de l'écriture.</param>
		/// <param name="tailleNoCompte">Taille d'un no de compte.</param>
		public virtual BusinessResult<bool> ArreterCodeTVA(IFournisseurDonneesSaisieEcriture fournisseur,
			IRepresentationMouvement representation,
			short tailleNoCompte)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			result.Value = false;
			IMouvement mouvement = representation.DonnerMouvement();
			IMvtInfosBase mvtInfosBase = representation.DonnerMvtInfosBase();
			IMvtInfosTVA mvtInfosTVA = representation.DonnerMvtInfosTVA();

			BusinessResult<Compte> compte1Result = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, NiveauContenuCompte.Tva);
			result.Merge(compte1Result);
			if (compte1Result.IsSuccess == true && compte1Result.Value != null)
			{
				BusinessResult<IntervalleCompte> intervalleCompteResult = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA);
				result.Merge(intervalleCompteResult);
				if (intervalleCompteResult.IsSuccess == true
					&& intervalleCompteResult.Value != null
					&& IntervalleRules.EstDansIntervalle(compte1Result.Value, intervalleCompteResult.Value) == true)
				{
					// An account inside the range of accounts admitting a VAT code stops only when
					// it has no default VAT code and its stop-on-VAT flag is set; a default code
					// fills the column, so the stop would only slow input.
					if (GuidHelper.IsNullOrEmpty(compte1Result.Value.CompteParamSaisie.TVADefautId)
						&& compte1Result.Value.CompteParamSaisie.EstArretColonneTVA == true)
					{
						result.Value = true;
					}
				}
				else
				{
					// Outside that range, the access flag alone is enough to stop.
					if (compte1Result.Value.CompteParamSaisie.EstAccesColonneTVA == true)
					{
						result.Value = true;
					}
					else
					{
						// Otherwise the stop is decided by the first VAT code whose exemption list
						// contains the movement's account. It stops only when the movement has no
						// VAT code yet; a code already entered ends the search without a stop.
						BusinessResult<List<TVA>> listeTVAResult = fournisseur.DonnerListeTVA(mouvement.DossierId);
						result.Merge(listeTVAResult);

						if (listeTVAResult.IsSuccess == true && listeTVAResult.Value != null)
						{
							foreach (TVA tva in listeTVAResult.Value)
							{
								TVAExo tvaExo = tva.ListeTvaExo.Find(t => GuidHelper.IsEqual(t.CompteId, mvtInfosBase.CompteId));
								if (tvaExo != null)
								{
									if (GuidHelper.IsNullOrEmpty(mvtInfosTVA.TVAId))
									{
										result.Value = true;
									}
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>Détermine si la saisie doit s'arrêter sur la colonne "Taux TVA".</summary>
		/// <param name="exerciceId">Identifiant d'exercice.</param>
		/// <param name="tvaId">Identifiant du TVA.</param>
		/// <param name="dossierId">Identifiant de dossier.</param>
		/// <param name="dateFacture">Date facture.</param>
		/// <param name="datePiece">Date pièce.</param>
		/// <param name="fournisseur">Fournisseur de données.</param>
		/// <returns>Retour.</returns>
		public virtual BusinessResult<bool> ArreterTauxTVA(Guid exerciceId,
			Guid? tvaId,
			Guid dossierId,
			DateTime? dateFacture,
			DateTime? datePiece,
			IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			result.Value = false;
			// tvaId must have a value; with a null tvaId, .Value throws InvalidOperationException
			// before any lookup.
			BusinessResult<TVA> tvaResult = fournisseur.DonnerTVA(dossierId, tvaId.Value);
			result.Merge(tvaResult);
			// Without a piece date no rate can be checked against a date, so the result stays
			// false.
			if (tvaResult.IsSuccess == true && tvaResult.Value != null && datePiece.HasValue == true)
			{
				int nbValeurTauxTVA = 0;
				if (tvaResult.Value.TypeTauxTVA != null && tvaResult.Value.TypeTauxTVA.ListeValeurTauxTVA != null)
				{
					foreach (ValeurTauxTVA valeurTauxTVA in tvaResult.Value.TypeTauxTVA.ListeValeurTauxTVA)
					{
						if (SaisieEcrituresRulesBase.ControlerValeurTauxTVADate(valeurTauxTVA, dateFacture, datePiece.Value) == true)
						{
							nbValeurTauxTVA++;
							// A single valid rate is applied without stopping; only two or more
							// rates valid at the date make the user choose. For example, one valid
							// rate gives 1 and no stop, while two give 2 and a stop.
							if (nbValeurTauxTVA > 1)
							{
								result.Value = true;
								break;
							}
						}
					}
				}
				// When no rate is valid at the date, the stop depends on the exemption line of the
				// current exercise for an internal code that is not a zero-rate operation and has
				// no free rate.
				if (nbValeurTauxTVA == 0)
				{
					foreach (TVAExo tva in tvaResult.Value.ListeTvaExo)
					{
						if (GuidHelper.IsEqual(tva.ExerciceId, exerciceId) && tvaResult.Value.TypeCodeTVA == TypeCodeTVA.Interne)
						{
							if (tva.TauxLibre.HasValue == false && tvaResult.Value.TypeOperationTVA.EstTVA0 == false)
							{
								result.Value = true;
								break;
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>Détermine si la saisie doit s'arrêter sur l'activité analytique.</summary>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="compteId">Identifiant de compte.</param>
		/// <param name="axeId">Identifiant de l'axe.</param>
		public virtual BusinessResult<bool> ArreterActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			result.Value = false;
			BusinessResult<Compte> compteResult = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ParamSaisieAffectation);
			result.Merge(compteResult);
			// This tests the merged result, so any error already merged makes the answer false.
			if (result.IsSuccess == true && compteResult.Value != null)
			{
				// The account must be in the range of accounts accepting analytics and the
				// allocation rules must require input on this axis; both conditions are needed.
				BusinessResult<bool> estDansIntervalleResult = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique, fournisseur);
				result.Merge(estDansIntervalleResult);
				if (estDansIntervalleResult.IsSuccess == true && estDansIntervalleResult.Value == true
					&& ParamSaisieAffectationRules.EstArretZoneSaisie(axeId, compteResult.Value) == true)
				{
					result.Value = true;
				}
			}
			return result;
		}
	}
}
