namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;

	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class ReportValeursModule : UIItemModule<ReportValeursUI, ReportValeursUIView>
	{
		#region Constructeurs

		static ReportValeursModule()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ReportValeursModule()
		{
			// Permet de changer les valeurs par défaut des critère d'une nouvelle recherche
			ReportValeursUIView.ReportValeursUIViewInstance.SetDefaultValues += this.ReportValeursUIViewInstance_SetDefaultValues;

			// Execution des traitements métiers requis lors du clic sur le bouton Sauver
			this.Manager.SaveExecuted += this.Manager_SaveExecuted;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Setdefault des options : renseigne le dossier en cours, l'exercice en cours
		/// </summary>
		/// <param name="sender">Objet Sender</param>
		/// <param name="e">Les arguments de l'évènement</param>
		private void ReportValeursUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ReportValeursUI, ReportValeursUIView> e)
		{
			e.NewEntity.DossierId = this.DossierId;
			e.NewEntity.ExerciceId = this.ExerciceId;

			// Lets the new entity be saved as created, without any field being changed first.
			e.IsRecordable = true;
		}
		#endregion

		#region Propriétés

		/// <summary>
		/// Gets or sets de l'identifiant du DossierID
		/// </summary>
		private Guid DossierId { get; set; }

		/// <summary>
		/// Gets or sets Identifiant de l'exercice
		/// </summary>
		private Guid ExerciceId { get; set; }
		#endregion
		
		#region Méthodes

		/// <summary>
		/// Initialiser l'item
		/// </summary>
		/// <param name="parametres">Les paramètres pour l'item</param>
		public void Initialiser(ParametreReportValeurs parametres)
		{
			// With null parameters the ids stay empty and a later save transfers nothing.
			if (parametres != null)
			{
				this.DossierId = parametres.DossierId;
				this.ExerciceId = parametres.ExerciceId;
			}

			// Always creates a new entity, whose DossierId and ExerciceId are filled in by the
			// SetDefaultValues handler.
			this.Manager.Add();
		}

		/// <summary>
		/// Method to activate the save validation
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">the parameter</param>
		private void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
		{
			BusinessResult mergeResult = new BusinessResult();

			Wait.ShowWaitStatus();

			// Each ticked box on the screen adds one flag; several can be combined.
			TypeReportValeur typeReportValeurs = DonnerTypeReportValeur(this.CurrentItem.UpdatingEntity);

			// Nothing is transferred unless a folder, a current year and at least one option are
			// set; mergeResult stays empty and the result is then checked as is.
			if (!GuidHelper.IsNullOrEmpty(this.DossierId) && !GuidHelper.IsNullOrEmpty(this.ExerciceId) && typeReportValeurs != TypeReportValeur.None)
			{
				// Off-book data and stock settings go through the interop service, which needs
				// both the current and the next financial year codes.
				if (typeReportValeurs.HasFlag(TypeReportValeur.DicoExtraComptable) || typeReportValeurs.HasFlag(TypeReportValeur.Stocks))
				{
					Exercice exerciceEnCours = null;
					Exercice exerciceSuivantPourReport = null;

					BusinessResult<List<Exercice>> result = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(this.DossierId);

					mergeResult.Merge(result);

					// IsSuccess covers every result merged so far, so a failed year load skips the
					// interop transfer while the later service calls still run.
					if (mergeResult.IsSuccess && result.Value.Count > 0)
					{
						//determine l'exercice en cours et l'exercice suivant pour le report
						exerciceEnCours = result.Value.FirstOrDefault(exo => GuidHelper.IsEqual(exo.Id, this.ExerciceId));
						exerciceSuivantPourReport = ExerciceRules.ObtenirExerciceSuivant(result.Value, this.ExerciceId);
					}

					// With no next year in the list, or with interop not allowed, this transfer is
					// skipped without adding any error to mergeResult.
					if (exerciceEnCours != null && exerciceSuivantPourReport != null && ApplicationHelper.EstInteropAutorise)
					{
						using (ExercicesInteropServiceSender interopSender = new ExercicesInteropServiceSender())
						{
                            ExerciceInteropCreationExercice creation = new ExerciceInteropCreationExercice
                            {
                                DossierId = this.DossierId
                                , CodeExerciceN = exerciceEnCours.Code
                                , CodeExerciceN1 = exerciceSuivantPourReport.Code
                                , ReporterDonneesExtraComptable = typeReportValeurs.HasFlag(TypeReportValeur.DicoExtraComptable)
                                , ReporterStocks = typeReportValeurs.HasFlag(TypeReportValeur.Stocks)
                                , CoCloVecCloture = true
                                , CoCloVecCreationExo = true
                            };

							mergeResult.Merge(interopSender.ReporterValeurs(creation));
						}
					}
				}

				// Both options go in one call; the whole flag set is passed so the service can
				// tell which of the two to carry forward.
				if (typeReportValeurs.HasFlag(TypeReportValeur.ValeursQtesAnalytiqueReportN1) || typeReportValeurs.HasFlag(TypeReportValeur.RepartitionActiviteReportN1))
				{
					mergeResult.Merge(ServiceProviderHelper<IExerciceService>.Instance.ReporterValeurN1(this.DossierId, this.ExerciceId, typeReportValeurs));
				}

				// Off-book data also carries its legal information forward here, apart from the
				// interop transfer, so ticking that option triggers two transfers.
				if (typeReportValeurs.HasFlag(TypeReportValeur.DicoExtraComptable))
				{
					mergeResult.Merge(ServiceProviderHelper<IExerciceService>.Instance.ReporterValeurInfosJuridiquesNVersNPlus1(this.DossierId, this.ExerciceId, ModeReportInfosJuridiques.Reporter));
				}
			}

			// Results from every step are merged, so one failure marks the whole save as failed
			// even if earlier transfers went through.
			e.Success = CheckBusinessResult(mergeResult);
		}

		/// <summary>
		/// Donne les paramétrages des reports
		/// </summary>
		/// <param name="reportValeursUI">Les paramètres for l'item</param>
		/// <returns>Les paramétrages des reports</returns>
		private static TypeReportValeur DonnerTypeReportValeur(ReportValeursUI reportValeursUI)
		{
			// Starts from Aucun, so with no box ticked the save skips every transfer.
			var typeReport = TypeReportValeur.None;

			if (reportValeursUI.EstReportValeursQteAna)
			{
				typeReport |= TypeReportValeur.ValeursQtesAnalytiqueReportN1;
			}

			if (reportValeursUI.EstReportRepartAna)
			{
				typeReport |= TypeReportValeur.RepartitionActiviteReportN1;
			}

			if (reportValeursUI.EstReportVEC)
			{
				typeReport |= TypeReportValeur.DicoExtraComptable;
			}

			if (reportValeursUI.EstRecopieParamStocks)
			{
				typeReport |= TypeReportValeur.Stocks;
			}

			return typeReport;
		}
		#endregion
	}
}
