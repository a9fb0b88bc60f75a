using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	public class SuppressionEcritureUIRules
	{
		public event EventHandler<ConfirmationEventArgs> ConfirmationSuppressionEcriHorsSituation;

		public static BusinessResult ControlerPresenceDateEcriture(DateTime? dateEcriture)
		{
			var result = new BusinessResult();
			
			if (!dateEcriture.HasValue)
			{
				result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
				                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.SaisieDateObligatoire");
			}
			return result;
		}
		
		/// <summary>
		/// Chargement exercice concerné par la date de création de fin saisie, et fixe son Id dans FiltreExercice.Id
		/// </summary>
		/// <returns>Id : Id de l'exercice concerné par la date de création de fin, est identique à l'Id de l'exercice de travail si la date saisie appartient à l'exercice de travail</returns>
		public static BusinessResult<Guid> MAJSuiteChangementDateEcriDebutFin(IObjectProvider provider, FiltreExercice filtre, DateTime dateModifiee)
		{
			var result = new BusinessResult<Guid>();

			BusinessResult<Exercice> exerciceDtJnlEcriRes = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, dateModifiee);
			result.Merge(exerciceDtJnlEcriRes);
			
			// A failed or empty load leaves Value at Guid.Empty, and the caller has to check
			// IsSuccess to tell this apart from a real Id.
			if (exerciceDtJnlEcriRes.IsSuccess && exerciceDtJnlEcriRes.Value != null)
			{
				result.Value = exerciceDtJnlEcriRes.Value.Id;
			}

			return result;
		}
		
		public static BusinessResult<Guid?> MAJSuiteChangementDateEcriFin(Guid exerciceInitialId,
		                                                                  IObjectProvider provider,
		                                                                  FiltreExercice filtre,
		                                                                  DateTime dateModifiee)
		{
			var result = new BusinessResult<Guid?>();
			result.Value = null;

			BusinessResult<Guid> exoIdDirtyRes = MAJSuiteChangementDateEcriDebutFin(provider, filtre, dateModifiee);
			result.Merge(exoIdDirtyRes);
			
			// Si Id exo concerné par la date de fin de création n'est pas le même que celui de la date de de création du début
			if (result.IsSuccess && !GuidHelper.IsEqual(exoIdDirtyRes.Value, exerciceInitialId))
			{
				result.Value = exoIdDirtyRes.Value;
			}

			return result;
		}
		
		/// <summary>
		/// On controle que l'on ai sélectionné au moins 1 un journal et un journal situation (si l'on selectionne des journaux spécifiques).
		/// </summary>
		public static BusinessResult<bool> ControlerJournaux(SuppressionEcritureUI supEcriUI, List<Journal> listeJournalSituation)
		{
			var result = new BusinessResult<bool>();
			result.Value = false;
			switch(supEcriUI.TypeSelectionJournaux)
			{
				case TypeSelectionJournauxSituation.JnalSituEtJnalEcriHorsSituAJour:
					// For this selection mode, at least one closing journal must exist. The result
					// Value stays false in every case, and only errors matter.
					if (listeJournalSituation == null || !listeJournalSituation.HasElement())
					{
						result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant,
						                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.AucunJournalSituation");
					}
					break;
				case TypeSelectionJournauxSituation.JnalSpec:
					// A specific selection needs at least one journal id.
					if (supEcriUI.ListJournalId == null || !supEcriUI.ListJournalId.HasElement())
					{
						result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
						                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.AucunJournalSelectionne");
					}
					break;
				case TypeSelectionJournauxSituation.JnalSpecEtJnalSitu:
				case TypeSelectionJournauxSituation.TousJnaux:
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Controle si l'on confirme la selection des journaux
		/// </summary>
		public bool EstSelectionJournalConfirmee(SuppressionEcritureUI supEcriUI,
																																 IEnumerable<Journal> collectionJournalExo)
		{
			var selectionConfirmee = true;
		  
			switch(supEcriUI.TypeSelectionJournaux)
			{
				case TypeSelectionJournauxSituation.JnalSpec:
					// Where never returns null, so this check always passes. When no journal
					// matches, Any is false and no confirmation is requested.
					var unJoursLectur = collectionJournalExo.Where(j => supEcriUI.ListJournalId.Contains(j.Id));
					if (unJoursLectur != null)
					{
						// Only non-closing journals among the selected ones trigger the
						// confirmation.
						bool existeJnauxHorSitu = unJoursLectur.Any(j => j.TypeJournal != TypeJournal.Situation);
						if (existeJnauxHorSitu)
						{
							selectionConfirmee = EstSuppressionEcriHorsJnlSituationConfirmee();
						}
					}
					break;
				case TypeSelectionJournauxSituation.JnalSpecEtJnalSitu:	
					// The whole fiscal-year journal list is checked here, not only the ids in
					// ListJournalId.
					var hasJnalHorSitu = collectionJournalExo.Any(j => j.TypeJournal != TypeJournal.Situation);
					if (hasJnalHorSitu)
					{
						selectionConfirmee = EstSuppressionEcriHorsJnlSituationConfirmee();
					}
					break;
				case TypeSelectionJournauxSituation.JnalSituEtJnalEcriHorsSituAJour:
				case TypeSelectionJournauxSituation.TousJnaux:
					break;
			}
			return selectionConfirmee;
		}
		
		private bool EstSuppressionEcriHorsJnlSituationConfirmee()
		{
			var result = true;
			
			var eventArgs = new ConfirmationEventArgs("ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.JournalHorsSituation", null);
			// The event is raised without a null check. A handler must be attached before this
			// runs, or the call throws NullReferenceException. The handler answers through
			// eventArgs.Continuer.
			ConfirmationSuppressionEcriHorsSituation(this, eventArgs);
			
			if (!eventArgs.Continuer)
			{
				result = false;
			}
	
			return result;
		}
		
		/// <summary>
		/// Controle concernant les dates de début et fin à la fois par elles même et par rapport à l'exercice
		/// </summary>
		public static BusinessResult ControlerDates(SuppressionEcritureUI supEcriUI,
		                                            FiltreExercice filtre,
		                                            IFournisseurDonneesExercice fournisseurDonneesExercice,
		                                            bool estSituationSelectionnee)
		{
			var result = new BusinessResult();
			// The creation-date order is only checked once the entry dates have passed all their
			// own checks.
			result.Merge(ControlerDateDebutFin(supEcriUI, filtre, fournisseurDonneesExercice, estSituationSelectionnee));
			
			if (result.IsSuccess)
			{
				result.Merge(ControlerDateCreationFinSuperieureDateDebut(supEcriUI));
			}
			
			return result;
		}
		
		private static BusinessResult ControlerDateCreationFinSuperieureDateDebut(SuppressionEcritureUI supEcriUI)
		{
			var result = new BusinessResult();
			// Vérifie que la date de fin est bien postérieure à la date de début
			if (supEcriUI.DateFinCreationEcriture.HasValue
			    && supEcriUI.DateDebutCreationEcriture.HasValue
			    && supEcriUI.DateFinCreationEcriture.Value.IsLessThan(supEcriUI.DateDebutCreationEcriture.Value))
			{
				result.AddError(() => supEcriUI.DateFinCreationEcriture,
				                BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut,
				                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.DateCreationFinPosterieure");
			}
			
			return result;
		}
		
		private static BusinessResult ControlerDateDebutFin(SuppressionEcritureUI supEcriUI, FiltreExercice filtre, IFournisseurDonneesExercice fournisseurDonneesExercice, bool estSituationSelectionnee)
		{
			BusinessResult result = new BusinessResult();
			
			// Both dates must be filled in before any fiscal-year check. Otherwise each missing
			// date gets its own required-field error.
			if (supEcriUI.DateDebutEcriture.HasValue
			    && supEcriUI.DateFinEcriture.HasValue)
			{
					//contrôler que les dates appartiennent bien à un même exercice
					result.Merge(ControlerDateDansExercice(supEcriUI, filtre, supEcriUI.DateDebutEcriture.Value, fournisseurDonneesExercice, true));
					// Each step runs only if the ones before it succeeded, so the user sees the
					// first failing rule. Later steps read both dates without further checks.
					if (result.IsSuccess)
					{
						result.Merge(ControlerDateDansExercice(supEcriUI, filtre, supEcriUI.DateFinEcriture.Value, fournisseurDonneesExercice, false));
					}
					if (result.IsSuccess)
					{
						// The end date is compared with the bounds of the fiscal year that holds
						// the start date, using the date part only. A time of day on the last day
						// of that year is still accepted.
						result.Merge(ControlerDatesMemeExercice(supEcriUI, fournisseurDonneesExercice, filtre));
					}
					if (result.IsSuccess)
					{
						result.Merge(ControlerExerciceActif(supEcriUI, fournisseurDonneesExercice, filtre, estSituationSelectionnee));
					}
					if (result.IsSuccess)
					{
						result.Merge(ControlerDateFinSuperieureDateDebut(supEcriUI));
					}
			}
			else
			{
				if (!supEcriUI.DateDebutEcriture.HasValue)
				{
					result.AddError(() => supEcriUI.DateDebutEcriture,
					                BusinessErrorKindsCompta.Common.DonneeObligatoire,
					                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.SaisieDateObligatoire");
				}
				if (!supEcriUI.DateFinEcriture.HasValue)
				{
					result.AddError(() => supEcriUI.DateFinEcriture,
					                BusinessErrorKindsCompta.Common.DonneeObligatoire,
					                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.SaisieDateObligatoire");
				}
			}
			
			return result;
		}
		
		private static BusinessResult ControlerDateFinSuperieureDateDebut(SuppressionEcritureUI supEcriUI)
		{
			var result = new BusinessResult();
			// Vérifie que la date de fin est bien postérieure à la date de début
			if (supEcriUI.DateFinEcriture.Value.IsLessThan(supEcriUI.DateDebutEcriture.Value))
			{
				result.AddError(() => supEcriUI.DateFinEcriture,
				                BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut,
				                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.DateFinPosterieure");
			}
			return result;
		}
	
		/// <summary>
		/// Si sélection d'écritures hors jnaux situation pour l'exo de travail, contrôle si
		/// la date de début est inc. dans un exo non actif
		/// </summary>
		/// <returns>pas d'erreur : l'exo concerné est actif</returns>
		private static BusinessResult ControlerExerciceActif(SuppressionEcritureUI supEcriUI, IFournisseurDonneesExercice fournisseurDonneesExercice, FiltreExercice filtre, bool estSituationSelectionnee)
		{
			var result = new BusinessResult();
			
			// When closing journals are selected, entries of a fiscal year that is not active may
			// be deleted, so this check is skipped.
			if (!estSituationSelectionnee)
			{
				BusinessResult<Exercice> exerciceRes = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, supEcriUI.DateDebutEcriture.Value);
				result.Merge(exerciceRes);
				
				if (exerciceRes.IsSuccess && exerciceRes.Value != null)
				{
					if(exerciceRes.Value.EtatExerciceId != EtatExercice.Ouvert)
					{
						result.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices,
						                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.DatesExerciceActif");
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Si sélection d'écritures hors jnaux situation, contrôle si
		/// la date de fin est inc. dans le même exercice
		/// </summary>
		/// <returns>pas d'erreur : les dates sélectionnées sont dans le même exercice</returns>
		private static BusinessResult ControlerDatesMemeExercice(SuppressionEcritureUI supEcriUI, IFournisseurDonneesExercice fournisseurDonneesExercice, FiltreExercice filtre)
		{
			var result = new BusinessResult();
			BusinessResult<Exercice> exerciceRes = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, supEcriUI.DateDebutEcriture.Value);
			result.Merge(exerciceRes);
			
			if (exerciceRes.IsSuccess && exerciceRes.Value != null)
			{
				//Si la date n'est pas dans l'exo
				if (supEcriUI.DateFinEcriture.Value.IsLessThan(exerciceRes.Value.DtDeb, DateComparisonType.DateOnly) || supEcriUI.DateFinEcriture.Value.IsGreaterThan(exerciceRes.Value.DtFin, DateComparisonType.DateOnly))
				{
					result.AddError(() => supEcriUI.DateFinEcriture,
					                BusinessErrorKindsCompta.Common.DateHorsExercices,
					                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.DatesMemeExercice");
				}
			}
			
			return result;
		}
		
		private static BusinessResult ControlerDateDansExercice(SuppressionEcritureUI supEcriUI, FiltreExercice filtre, DateTime date, IFournisseurDonneesExercice fournisseurDonneesExercice, bool estDateDebut)
		{
			BusinessResult result = DateExerciceRules.ControlerDateDansExercice(filtre, date, fournisseurDonneesExercice);
			// Only the out-of-fiscal-year error is replaced, so that it is attached to the start
			// or end date field. Any other violation is returned as it is.
			if (result.HasViolations(BusinessErrorKindsCompta.Common.DateHorsExercices))
			{
				//remplacement du message d'erreur pour indiquer le champ concerné par l'erreur
				result.Clear(BusinessErrorKindsCompta.Common.DateHorsExercices);
				if (estDateDebut)
				{
					result.AddError(() => supEcriUI.DateDebutEcriture,
					                BusinessErrorKindsCompta.Common.DateHorsExercices,
					                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.DateHorsExercice");
				}
				else
				{
					result.AddError(() => supEcriUI.DateFinEcriture,
					                BusinessErrorKindsCompta.Common.DateHorsExercices,
					                "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresErrors.DateHorsExercice");
				}
			}
			return result;
		}
	}
}
