/*
 * Resolves the dossier and the working exercise that the external services act on, returning
 * BusinessResult values so that problems come back as violations. ChargerDossier checks the call
 * parameters and loads the dossier, preferring the dossier id over the enterprise id.
 * ObtenirEntrepriseId then reads the enterprise id from a dossier already loaded.
 * DonnerExerciceTravail picks an exercise id in this order: an explicit id, then a lookup by code,
 * then the last open exercise of the dossier.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.External {
	internal static class COServiceExterneHelper {

		internal static BusinessResult<Dossier> ChargerDossier(Lanlavik.Compta.External.Common.ParamBaseV1 parametres, NiveauContenuDossier niveauContenuDossier) {

			BusinessResult<Dossier> result = new BusinessResult<Dossier>();
			// The call is refused when parametres is null, or when both ids fail
			// GuidHelper.IsNullOrEmpty; one usable id is enough to go on.
			if (parametres == null || (
				GuidHelper.IsNullOrEmpty(parametres.DossierId)
				&& GuidHelper.IsNullOrEmpty(parametres.EntrepriseId))) {
				result.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, "Le parametre d'appel n'est pas initialisé correctement");
			}
			if (result.IsSuccess) {
				DossierService dossierService = new DossierService();
				// When both ids are given, DossierId wins. The else branch is reached only after
				// the check above, so EntrepriseId has passed it there.
				if (GuidHelper.IsNullOrEmpty(parametres.DossierId) == false) {
					result = dossierService.ChargerDossierParId(
						parametres.DossierId.Value,
						niveauContenuDossier);
				} else {
					result = dossierService.ChargerDossierParEntrepriseId(
						parametres.EntrepriseId.Value,
						niveauContenuDossier);
				}
			}
			return result;
		}

		internal static Guid ObtenirEntrepriseId(Dossier dossier) {

			Guid result = Guid.Empty;
			// A dossier that is not an enterprise yields Guid.Empty, which callers must read as
			// "no enterprise"; dossier must not be null.
			if (dossier.EstEntreprise) {
				result = dossier.DossierEntreprise.EntrepriseId;
			}
			return result;
		}

		/// <summary>
		/// Passes no code, so an empty exerciceId always falls back to the last open exercise.
		/// </summary>
		internal static BusinessResult<Guid> DonnerExerciceTravail(Guid dossierId, Guid? exerciceId) {
			return DonnerExerciceTravail(dossierId, exerciceId, null);
		}

		internal static BusinessResult<Guid> DonnerExerciceTravail(Guid dossierId, Guid? exerciceId, int? codeExercice) {

			// Guid.Empty stays the value when no exercise can be found.
			BusinessResult<Guid> result = new BusinessResult<Guid>() { Value = Guid.Empty };
			if (GuidHelper.IsNullOrEmpty(exerciceId)) {
				BusinessResult<Exercice> exerciceTravailResult;
				ExerciceService exerciceService = new ExerciceService();
				bool exerciceSelectionne = false;
				if (codeExercice.HasValue) {
					exerciceTravailResult = exerciceService.DonnerExerciceParCode(dossierId, codeExercice.Value);
					result.Merge(exerciceTravailResult);
					// A successful lookup that finds no exercise still falls through to the last
					// open exercise. For example, a code with no matching exercise leads to
					// DonnerDernierExerciceOuvert.
					if(exerciceTravailResult.IsSuccess && exerciceTravailResult.Value != null) {
						result.Value = exerciceTravailResult.Value.Id;
						exerciceSelectionne = true;
                    }
                }
				if(exerciceSelectionne == false) {
					exerciceTravailResult = exerciceService.DonnerDernierExerciceOuvert(dossierId);
					result.Merge(exerciceTravailResult);
					// Unlike the code branch, this tests the merged result, so what was merged
					// from the code lookup counts here too.
					if (result.IsSuccess && exerciceTravailResult.Value != null) {
						result.Value = exerciceTravailResult.Value.Id;
					}
				}
			} else {
				// An explicit exercise id is returned as given, with no service call.
				result.Value = exerciceId.Value;
			}
			return result;
		}
	}
}
