using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
	/// <summary>
	/// Définit le gestionnaire du rapport de traitement des exercices à supprimer.
	/// </summary>
	public class GestionnaireRapportSuppressionDernierExerciceActif
	{
		/// <summary>
		/// Null until InitialiserRapport succeeds; FinaliserRapport writes to it, so it must be
		/// called only after a successful InitialiserRapport.
		/// </summary>
		private TreatmentReport _treatmentReport;

		/// <summary>
		/// Kept from InitialiserRapport so the title and body of the report can show the year's
		/// start and end dates.
		/// </summary>
		private Exercice _exercice;

		/// <summary>
		/// Obtient le rapport de traitement.
		/// </summary>
		/// <value>La rapport de traitement des exercices à supprimer.</value>
		public TreatmentReport TreatmentReport
		{
			get { return _treatmentReport; }
		}

		/// <summary>
		/// Créé et enregistre le rapport de traitement initial dans la base de données.
		/// </summary>
		/// <returns>Le résultat métier contenant le rapport de de traitement.</returns>
		private Data.BusinessResult<TreatmentReport> CreerRapportTraitement()
		{
			// The report is built locally first, then saved; the returned result keeps this value
			// even when saving reports violations.
			Data.BusinessResult<TreatmentReport> brTreatmentReport = new Data.BusinessResult<TreatmentReport>
																	{
																		Value = Common.LibrairiesTechniques.RapportsTraitements.RapportTraitementHelper.Creer(Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine,
																																							  Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeDossier,
																																							  Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
																																							  ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.RapportTraitementSuppressionExercice.TitreRapport",
																																																	   Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeDossier,
																																																	   _exercice.DtDeb.ToString("d"),
																																																	   _exercice.DtFin.ToString("d")),
																																							  Environment.MachineName,
																																							  Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.EXERCICE_SUPPRESSION,
																																							  null)
																	};

			// Saving violations are merged into the same result, so callers must check IsSuccess
			// before trusting Value.
			brTreatmentReport.Merge(ServiceProviderHelper<IRapportTraitementsService>.Instance.EnregistrerRapportTraitement(brTreatmentReport.Value));

			return brTreatmentReport;
		}

		/// <summary>
		/// Initialise un rapport de traitement.
		/// </summary>
		/// <param name="exercice">Exercice à supprimer</param>
		public Data.BusinessResult<Guid> InitialiserRapport(Exercice exercice)
		{
			if (exercice == null)
			{
				throw new ArgumentNullException("exercice");
			}

			Data.BusinessResult<Guid> brRapportSuppressionExercice = new Data.BusinessResult<Guid>();

			// Must be set before CreerRapportTraitement, which reads its dates for the title.
			_exercice = exercice;

			Data.BusinessResult<TreatmentReport> brTreatmentReport = CreerRapportTraitement();
			brRapportSuppressionExercice.Merge(brTreatmentReport);

			// On failure the previous report stays in place and Value is left at its default Guid.
			if (brRapportSuppressionExercice.IsSuccess)
			{
				_treatmentReport = brTreatmentReport.Value;
				brRapportSuppressionExercice.Value = brTreatmentReport.Value.Id;
			}

			return brRapportSuppressionExercice; 
		}

		/// <summary>
		/// Finalise un rapport de traitement.
		/// </summary>
		public Data.BusinessResult FinaliserRapport(Data.BusinessResult brSuppressionExercice)
		{
			Data.BusinessResult brRapportSuppressionExercice = new Data.BusinessResult();

			Data.BusinessResult<string> brDossier = ServiceProviderHelper<Administrations.Dossiers.IDossierService>.Instance.ChargerLibelleDossier(Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
			brRapportSuppressionExercice.Merge(brDossier);

			// Without the file label the body text cannot be built, so the report is left
			// unfinished and not updated.
			if (!brRapportSuppressionExercice.IsSuccess)
			{
				return brRapportSuppressionExercice;
			}

			// On ne repasse que les violations (Error, die, rollback ...)
			if (brSuppressionExercice.HasViolations())
			{
				foreach (var brViolation in brSuppressionExercice.Violations)
				{
					Common.LibrairiesTechniques.RapportsTraitements.RapportTraitementHelper.CompleterCommentaireRapport(_treatmentReport, brViolation.Message);
				}
			}

			// The outcome comes from the deletion result, not from this method's own result, so a
			// failed deletion still yields a finalized report.
			TreatmentState treatmentState = brSuppressionExercice.IsSuccess ? TreatmentState.Success : TreatmentState.Error;

			Common.LibrairiesTechniques.RapportsTraitements.RapportTraitementHelper.CompleterCommentaireRapport(_treatmentReport, ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.RapportTraitementSuppressionExercice.CorpsRapport",
																																																								 Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeDossier,
																																																								 brDossier.Value,
																																																								 _exercice.DtDeb.ToString("d"),
																																																								 _exercice.DtFin.ToString("d"),
																																																								 treatmentState.ToString()));
			// The state is set after the body comment is added, and the update is sent to the
			// service last so it carries both.
			Common.LibrairiesTechniques.RapportsTraitements.RapportTraitementHelper.TerminerRapport(_treatmentReport, treatmentState);
			brRapportSuppressionExercice.Merge(ServiceProviderHelper<IRapportTraitementsService>.Instance.MettreAJourRapportTraitement(_treatmentReport));

			return brRapportSuppressionExercice;
		}
	}
}
