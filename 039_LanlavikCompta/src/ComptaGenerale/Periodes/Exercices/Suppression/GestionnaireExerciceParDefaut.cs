/*
 * When the exercise being removed is the current dossier's default exercise, finds the dossier's
 * most recent open exercise and makes it the new default. All lookups and the update share one
 * lazily created ObjectContext held by the instance.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
	/// <summary>
	/// Définit les méthodes permettant de gérer l'exercice par défaut.
	/// </summary>
	internal class GestionnaireExerciceParDefaut
	{
		/// <summary>
		/// Stays null until ContexteInstance is first read.
		/// </summary>
		private Lanlavik.ComponentModel.ObjectContext _contexteInstance;

		private Lanlavik.ComponentModel.ObjectContext ContexteInstance
		{
			get
			{
				// Created once with a null argument, then reused by every later call on this
				// instance.
				if (_contexteInstance == null)
				{
					_contexteInstance = new Lanlavik.ComponentModel.ObjectContext(null);
				}
				return _contexteInstance;
			}
		}

		/// <summary>
		/// Met à jour l'exercice par défaut.
		/// </summary>
		/// <param name="exerciceSupprimable">L'exercice supprimable auquel il faut faire référence.</param>
		internal BusinessResult MettreAJourExercice(Guid idDossier, ExerciceSupprimable exerciceSupprimable)
		{
			var businessResult = new BusinessResult();

			// Any other exercise leaves the default untouched, and the new, unmerged result is
			// returned.
			if (EstDefiniCommeExerciceParDefaut(exerciceSupprimable))
			{
				var brExerciceOuvertPlusRecent = ObtenirExerciceOuvertLePlusRecent(idDossier);
				// Merged before the check so loading violations reach the caller even when no
				// exercise is found.
				businessResult.Merge(brExerciceOuvertPlusRecent);
				// The update runs only when loading succeeded and returned an exercise; a dossier
				// with no open exercise gets no new default.
				if (brExerciceOuvertPlusRecent.IsSuccessAndNotNull)
				{
					businessResult.Merge(ExerciceServiceManager.ModifierExerciceParDefaut(this.ContexteInstance, idDossier, brExerciceOuvertPlusRecent.Value, true));
				}
			}

			return businessResult;
		}

		private BusinessResult<Exercice> ObtenirExerciceOuvertLePlusRecent(Guid idDossier)
		{
			return ContexteInstance.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(idDossier);
		}

		private bool EstDefiniCommeExerciceParDefaut(ExerciceSupprimable exerciceSupprimable)
		{
			// Compares the dossier context's default exercise Id with the exercise's IdExercice
			// using GuidHelper.IsEqual.
			return GuidHelper.IsEqual(this.ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, exerciceSupprimable.IdExercice);
		}
	}
}
