using System;
using System.Collections.Generic;
using CO_Services = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using CO_Entities = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using CO_Enums = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using CO_Services_Periodes = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using CO_Periodes_Enums = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Compta_Common = Lanlavik.Compta.Common;
using Compta_External_Common = Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.Periodes.Exercices
{
	/// <summary>
	/// Service externe de gestion des exercices.
	/// </summary>
	public class ExerciceServiceV1 : ServiceBase, IExerciceServiceV1
	{
		#region Public methods

		/// <summary>
		/// Donner l'exercice de l'entreprise donnée correspondant au code demandé.
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise.</param>
		/// <param name="codeExercice">Code de l'exercice.</param>
		/// <returns>Description de l'exercice.</returns>
		public SimpleBusinessResultV2<ExerciceV1> DonnerExerciceParCode(ExternalContextV1 context, Guid entrepriseId, int codeExercice)
		{
			// Every public method starts from an empty result and merges each step's errors into
			// it, so the caller sees why a step failed rather than a bare empty value.
			SimpleBusinessResultV2<ExerciceV1> result = new SimpleBusinessResultV2<ExerciceV1>();
			// The external context must be copied before any internal service is created or
			// called, since those services read the current service context.
			ServiceContext.Current.CopyFromExternalContext(context);
			CO_Entities.DossierService serviceDossier = new CO_Entities.DossierService();
			// The dossier is loaded without calculations; only its Id is needed to find the fiscal
			// year by code.
			BusinessResult<CO_Entities.Dossier> resultDossier = serviceDossier.ChargerDossierParEntrepriseId(entrepriseId, CO_Enums.NiveauContenuDossier.SansCalcul, false);
			result.Merge(resultDossier, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
			// A successful load with a null dossier ends here with no Value and no added error, so
			// callers must handle a result that succeeded but holds null.
			if (resultDossier.IsSuccess && resultDossier.Value != null)
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				// The Except variant is expected to report an unknown code through the result;
				// only a successful lookup is converted.
				BusinessResult<CO_Services_Periodes.Exercice> resultExercice = serviceExercice.DonnerExerciceParCodeExcept(resultDossier.Value.Id, codeExercice);

				result.Merge(resultExercice, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				if (resultExercice.IsSuccess)
				{
					result.Value = ConvertirExerciceEnExerciceV1(entrepriseId, resultExercice.Value);
				}
			}

			return result;
		}

		/// <summary>
		/// Donner pour chaque entreprise demandée l'exercice correspondant à la date de début donnée.
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="listeDateParEntreprise">dictionnaire [Identifiant de l'entreprise, Date de début de l'exercice voulu].</param>
		/// <returns>Dictionnaire [Entreprise, description de l'exercice (null ou non)].</returns>
		public SimpleBusinessResultV2<Dictionary<Guid, ExerciceV1>> DonnerExerciceParDateDebutEnLot(
			ExternalContextV1 context,
			Dictionary<Guid, DateTime> listeDateParEntreprise)
		{
			SimpleBusinessResultV2<Dictionary<Guid, ExerciceV1>> result = new SimpleBusinessResultV2<Dictionary<Guid, ExerciceV1>>();
			// The dictionary is created even when the input is null, so callers always get an
			// empty dictionary rather than null.
			result.Value = new Dictionary<Guid, ExerciceV1>();
			if (listeDateParEntreprise != null)
			{
				foreach (var kvpEntrepriseDate in listeDateParEntreprise)
				{
					// Each company is looked up on its own, and its errors are dropped: a failed
					// or unknown company maps to null and never fails the whole batch.
					SimpleBusinessResultV2<ExerciceV1> resultExercice = this.DonnerExerciceParDateDebut(context, kvpEntrepriseDate.Key, kvpEntrepriseDate.Value);
					ExerciceV1 exercice = resultExercice.IsSuccess ? resultExercice.Value : null;
					// Keys come from the input dictionary, so they are unique and Add cannot throw
					// on a duplicate.
					result.Value.Add(kvpEntrepriseDate.Key, exercice);
				}
			}

			return result;
		}


		/// <summary>
		/// Donner l'exercice de l'entreprise donnée correspondant à la date de début donnée.
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise.</param>
		/// <param name="dateDebut">Date de début de l'exercice voulu.</param>
		/// <returns>Description de l'exercice (null si non trouvé).</returns>
		public SimpleBusinessResultV2<ExerciceV1> DonnerExerciceParDateDebut(
			ExternalContextV1 context,
			Guid entrepriseId,
			DateTime dateDebut)
		{
			SimpleBusinessResultV2<ExerciceV1> result = new SimpleBusinessResultV2<ExerciceV1>();
			ServiceContext.Current.CopyFromExternalContext(context);
			// Only the dossier Id is fetched here, which is lighter than loading the whole dossier
			// as the lookup by code does.
			BusinessResult<Guid> resultDossierId = CO_Entities.DossierService.DonnerIdentifiantDossier(entrepriseId);
			// An empty Guid is treated as "no dossier", the same as a failure, even when the call
			// itself succeeded.
			if (resultDossierId.IsSuccess && !resultDossierId.Value.IsNullOrEmpty())
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				BusinessResult<CO_Services_Periodes.Exercice> resultExercice = serviceExercice.DonnerExerciceParDateDebutExcept(resultDossierId.Value, dateDebut);

				result.Merge(resultExercice, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				if (resultExercice.IsSuccess)
				{
					result.Value = ConvertirExerciceEnExerciceV1(entrepriseId, resultExercice.Value);
				}

			}
			else if (!resultDossierId.HasViolations(Compta_Common.BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant))
			{
				result.Merge(resultDossierId, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
			}

			return result;
		}


		/// <summary>
		/// Charger la liste des exercices pour l'entreprise donnée.
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="entrepriseId">Id de l'entreprise.</param>
		/// <param name="donnerNbEcrMvt">indique s'il faut remplir le nombre d'écritures et de mouvements pour chaque exercice</param>
		/// <returns>Liste des exercices.</returns>
		public SimpleBusinessResultV2<List<ExerciceV1>> ChargerListeExercice(
			ExternalContextV1 context,
			Guid entrepriseId,
			bool donnerNbEcrMvt)
		{
			// Only the company Id is set, so the helper resolves the dossier from the company.
			ParamBaseV1 param = new ParamBaseV1
			{				
				EntrepriseId = entrepriseId,
			};

			return ChargerListeExercice(context, param, donnerNbEcrMvt);
		}

		/// <summary>
		/// Charger la liste des exercices selon la référence 
		/// </summary>
		/// <param name="context">Contexte externe.</param>		
		/// <param name="param">Identifiant de module, de l'entreprise ou du dossier</param>	
		/// <param name="donnerNbEcrMvt">indique s'il faut remplir le nombre d'écritures et de mouvements pour chaque exercice</param>
		/// <returns>Liste des exercices.</returns>
		public SimpleBusinessResultV2<List<ExerciceV1>> ChargerListeExercice(
			ExternalContextV1 context, 
			ParamBaseV1 param,
			bool donnerNbEcrMvt)
		{
			// Value starts as an empty list so that a missing dossier or a company with no fiscal
			// years returns an empty list rather than null.
			SimpleBusinessResultV2<List<ExerciceV1>> result = new SimpleBusinessResultV2<List<ExerciceV1>>()
			{
				Value = new List<ExerciceV1>()
			};
			ServiceContext.Current.CopyFromExternalContext(context);
			// The dossier level used here includes the analytical definitions, unlike the lookups
			// by code, which load it without calculations.
			BusinessResult<CO_Entities.Dossier> resultDossier = COServiceExterneHelper.ChargerDossier(param, CO_Enums.NiveauContenuDossier.SimpleAvecDefAnal);

			result.Merge(resultDossier, Compta_External_Common.COSimpleBusinessResultV2.Erreur);

			if (resultDossier.IsSuccess && resultDossier.Value != null)
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				// The list result is kept separately so that later count failures can be merged
				// into it and checked once after the loop.
				BusinessResult<List<CO_Services_Periodes.Exercice>> resultListeEntity = serviceExercice.ChargerListeExercice(resultDossier.Value.Id);

				if (resultListeEntity.IsSuccess)
				{
					// One entry service is shared by every fiscal year in the loop instead of
					// being created for each one.
					CO_Services.EcritureService serviceEcriture = new CO_Services.EcritureService();
					foreach (CO_Services_Periodes.Exercice exerciceEntity in resultListeEntity.Value)
					{
						// Count failures are merged into resultListeEntity, so once one count
						// fails, the remaining fiscal years are skipped.
						if (resultListeEntity.IsSuccess)
						{
							// Remplissage des informations principales
							ExerciceV1 exercice = ConvertirExerciceEnExerciceV1(COServiceExterneHelper.ObtenirEntrepriseId(resultDossier.Value), exerciceEntity);

							//Remplissage du nombre des écritures et des mouvemenst..."donnerNbEcrMvt = true" ça prend du temps!!!
							if (donnerNbEcrMvt)
							{
								// This issues one count query per fiscal year, so the cost grows
								// with the number of years; the counts are only fetched when
								// requested.
								BusinessResult<int[]> nbEcrMvmExo = serviceEcriture.DonnerNombreEcritureEtMouvementExercice(resultDossier.Value.Id, exerciceEntity.Id);
								// A failed count makes the whole call fail at the check after the
								// loop, not just this one fiscal year.
								resultListeEntity.Merge(nbEcrMvmExo);
								if (nbEcrMvmExo.IsSuccess && nbEcrMvmExo.Value != null)
								{
									// Index 0 holds the entry count and index 1 the movement
									// count; the array must hold at least two items.
									exercice.NombreEcritures = nbEcrMvmExo.Value[0];
									exercice.NombreMouvements = nbEcrMvmExo.Value[1];
								}
							}
							
							result.Value.Add(exercice);
						}
					}
				}

				// On failure the partly filled list is thrown away, and the caller gets a fresh
				// result with only the errors and no Value.
				if (!resultListeEntity.IsSuccess)
				{
					// A new result is built rather than clearing the old one, so that the dossier
					// errors merged earlier are not reported twice.
					result = new SimpleBusinessResultV2<List<ExerciceV1>>();
					result.Merge(resultListeEntity, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				}
				
			}

			return result;
		}

		/// <summary>
		/// Modifier l'exercice par défaut de l'entreprise.
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise.</param>
		/// <param name="codeExercice">Code de l'exercice</param>
		/// <returns></returns>
		public SimpleBusinessResultV2 ModifierExerciceParDefaut(ExternalContextV1 context, Guid entrepriseId, int codeExercice)
		{
			SimpleBusinessResultV2 result = new SimpleBusinessResultV2();
			ServiceContext.Current.CopyFromExternalContext(context);
			CO_Entities.DossierService serviceDossier = new CO_Entities.DossierService();
			BusinessResult<CO_Entities.Dossier> resultDossier = serviceDossier.ChargerDossierParEntrepriseId(entrepriseId, CO_Enums.NiveauContenuDossier.SansCalcul, false);
			result.Merge(resultDossier, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
			if (resultDossier.IsSuccess && resultDossier.Value != null)
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				// The code is resolved to an Id first, because the default year is changed by Id;
				// an unknown code stops here with its error already merged.
				BusinessResult<CO_Services_Periodes.Exercice> resultExercice = serviceExercice.DonnerExerciceParCodeExcept(resultDossier.Value.Id, codeExercice);

				result.Merge(resultExercice, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				if (resultExercice.IsSuccess)
				{
					// The change is only attempted when both the dossier and the fiscal year were
					// found.
					result.Merge(CO_Services_Periodes.ExerciceService.ModifierExerciceParDefautDepuisGI(resultDossier.Value.Id, resultExercice.Value.Id), Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				}
			}

			return result;
		}

		/// <summary>
		/// Vérifie si des nouveaux génèrés ont été crée pour l'exercice donnée
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <returns></returns>
		public SimpleBusinessResultV2<bool> EstANouveauxGeneresSurExercice(
			ExternalContextV1 context, 
			Guid entrepriseId, 
			Guid exerciceId)
		{
			SimpleBusinessResultV2<bool> result = new SimpleBusinessResultV2<bool>();
			ServiceContext.Current.CopyFromExternalContext(context);
			CO_Entities.DossierService serviceDossier = new CO_Entities.DossierService();
			// Unlike the other loads by company, this call omits the final argument and relies on
			// its default.
			BusinessResult<CO_Entities.Dossier> resultDossier = serviceDossier.ChargerDossierParEntrepriseId(entrepriseId, CO_Enums.NiveauContenuDossier.SansCalcul);
			result.Merge(resultDossier, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
			if (resultDossier.IsSuccess && resultDossier.Value != null)
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				// The fiscal year Id is passed through unchecked; the internal service decides how
				// an Id from another dossier is handled.
				BusinessResult<bool> resultNouveaux = serviceExercice.EstANouveauxGeneresSurExercice(resultDossier.Value.Id, exerciceId);

				result.Merge(resultNouveaux, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				if (resultNouveaux.IsSuccess)
				{
					result.Value = resultNouveaux.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Lister les exercices du dossier
		/// </summary>
		/// <param name="context">Contexte externe.</param>
		/// <param name="dossierId">identifiant externe du dossier</param>
		/// <param name="donnerNbEcrMvt">Données obligatoirement remplies dans l'objet de retour</param>
		/// <returns>résult des exercices</returns>
		public SimpleBusinessResultV2<List<ExerciceV1>> ChargerListeExerciceSuivantDossier(
			ExternalContextV1 context,
			Guid dossierId,
			bool donnerNbEcrMvt)
		{
			SimpleBusinessResultV2<List<ExerciceV1>> result = new SimpleBusinessResultV2<List<ExerciceV1>>()
			{
				Value = new List<ExerciceV1>()
			};
			ServiceContext.Current.CopyFromExternalContext(context);
			CO_Entities.DossierService serviceDossier = new CO_Entities.DossierService();
			// The dossier is loaded directly by its Id, so no company lookup is involved; the rest
			// mirrors the list by company.
			BusinessResult<CO_Entities.Dossier> resultDossier = serviceDossier.ChargerDossierParId(dossierId, CO_Enums.NiveauContenuDossier.SimpleAvecDefAnal, false);

			result.Merge(resultDossier, Compta_External_Common.COSimpleBusinessResultV2.Erreur);

			if (resultDossier.IsSuccess && resultDossier.Value != null)
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				BusinessResult<List<CO_Services_Periodes.Exercice>> resultListeEntity = serviceExercice.ChargerListeExercice(resultDossier.Value.Id);

				if (resultListeEntity.IsSuccess)
				{
					CO_Services.EcritureService serviceEcriture = new CO_Services.EcritureService();
					foreach (CO_Services_Periodes.Exercice exerciceEntity in resultListeEntity.Value)
					{
						if (resultListeEntity.IsSuccess)
						{
							// Remplissage des informations principales
							ExerciceV1 exercice = ConvertirExerciceEnExerciceV1(COServiceExterneHelper.ObtenirEntrepriseId(resultDossier.Value), exerciceEntity);

							//Remplissage du nombre des écritures et des mouvemenst..."donnerNbEcrMvt = true" ça prend du temps!!!
							if (donnerNbEcrMvt)
							{
								// Same per-year counting as in the list by company: a failed count
								// stops the loop and fails the whole result.
								BusinessResult<int[]> nbEcrMvmExo = serviceEcriture.DonnerNombreEcritureEtMouvementExercice(resultDossier.Value.Id, exerciceEntity.Id);
								resultListeEntity.Merge(nbEcrMvmExo);
								if (nbEcrMvmExo.IsSuccess && nbEcrMvmExo.Value != null)
								{
									exercice.NombreEcritures = nbEcrMvmExo.Value[0];
									exercice.NombreMouvements = nbEcrMvmExo.Value[1];
								}
							}

							result.Value.Add(exercice);
						}
					}
				}

				// Any failure, whether from the list or from a count, replaces the result with
				// errors only.
				if (!resultListeEntity.IsSuccess)
				{
					result = new SimpleBusinessResultV2<List<ExerciceV1>>();
					result.Merge(resultListeEntity, Compta_External_Common.COSimpleBusinessResultV2.Erreur);
				}

			}

			return result;
		}

		#endregion Public methods

		#region Private methods

		/// <summary>
		/// Conversion des données de l'exercice en un objet de transport.
		/// </summary>
		/// <param name="entrepriseId">Identifiant de l'entreprise.</param>
		/// <param name="exercice">Description de l'exercice.</param>
		/// <returns>Objet de transport</returns>
		private static ExerciceV1 ConvertirExerciceEnExerciceV1(Guid entrepriseId, CO_Services_Periodes.Exercice exercice)
		{
			// Dates and the provisional-close flag are copied as they are, and the company Id
			// comes from the caller, not from the fiscal year.
			ExerciceV1 result = new ExerciceV1()
			{
				Id = exercice.Id,
				Code = exercice.Code,
				CodeAlpha = exercice.CodeAlpha,
				DtDeb = exercice.DtDeb,
				DtFin = exercice.DtFin,
				DtCloture = exercice.DtCloture,
				EntrepriseId = entrepriseId,
				EstClosProvisoire = exercice.EstClosProvisoire
			};
			// A state with no case here leaves Etat at the default value of its type.
			switch (exercice.EtatExerciceId)
			{
				case CO_Periodes_Enums.EtatExercice.Ouvert:
					result.Etat = EtatExerciceV1.ExerciceEnCours;
					break;
				case CO_Periodes_Enums.EtatExercice.Clos:
					result.Etat = EtatExerciceV1.ExerciceFerme;
					break;
				case CO_Periodes_Enums.EtatExercice.ExerciceGenere:
					result.Etat = EtatExerciceV1.ExerciceGenere;
					break;
			}

			return result;
		}

		/// <summary>
		/// Supprimer l'exercice
		/// </summary>
		/// <param name="context">contexte externe</param>
		/// <param name="codeDossier">code dossier</param>
		/// <param name="codeExercice">code exercice à supprimer</param>
		/// <returns>résultat</returns>
		public SimpleBusinessResultV2 SupprimerExercice(ExternalContextV1 context, string codeDossier, int codeExercice)
		{
			// Unlike the other methods, errors collect in a plain result that is converted at
			// the end.
			BusinessResult realBusinessResult = new BusinessResult();
			ServiceContext.Current.CopyFromExternalContext(context);
			CO_Entities.DossierService serviceDossier = new CO_Entities.DossierService();
			BusinessResult<CO_Entities.Dossier> resultDossier = serviceDossier.ChargerDossierParCode(codeDossier, CO_Enums.NiveauContenuDossier.SimpleAvecDefAnal);
			realBusinessResult.Merge(resultDossier);
			// The check is on the accumulated result, so any earlier error skips the delete step.
			if (realBusinessResult.IsSuccess && resultDossier.Value != null)
			{
				CO_Services_Periodes.ExerciceService serviceExercice = new CO_Services_Periodes.ExerciceService();
				BusinessResult<CO_Services_Periodes.Exercice> resultExercice = serviceExercice.DonnerExerciceParCodeExcept(resultDossier.Value.Id, codeExercice);
				realBusinessResult.Merge(resultExercice);
				// When the lookup failed or found nothing, a generic "not found" error is added on
				// top of any error already merged from the lookup.
				if (realBusinessResult.IsSuccess && resultExercice.Value != null)
				{
					realBusinessResult.Merge(serviceExercice.SupprimerExerciceGI(resultDossier.Value, resultExercice.Value));
				}
				else
				{
					realBusinessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte,
						"ComptaGenerale.Periodes.Exercices.Erreurs.ExerciceNonTrouve");
				}
			}

			// The plain result is converted once into the external result type, keeping all
			// collected errors.
			return BusinessResultHelper.CreateFrom(realBusinessResult, Lanlavik.Compta.External.Common.COSimpleBusinessResultV2.Erreur);
		}

		#endregion Private methods
	}
}
