/*
 * Drives a modal edit of one new item that describes carrying a work file over from a reference
 * period to a destination period. The constructor adds the item and begins editing it.
 * InitialiserContexte then sets three flags and the item's starting values. The flags and the item
 * fields feed derived visibility, rights and period-label properties. On save,
 * Manager_SaveExecuted copies the item and flags into a ConteneurReportDossierTravail for the
 * current dossier and sends it to IRevisionService. The save succeeds only if the returned
 * BusinessResult passes CheckBusinessResult.
 */
using System;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	public class ReportDossierTravailModule : UIItemModule<ReportDossierTravailUI, ReportDossierTravailUIView>
	{
		/// <summary>
		/// These three flags live in view values read and written through GetValue/SetValue, not in
		/// the item. The derived properties below list them in DependOn.
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<ReportDossierTravailUI>>.ViewValueProperty<ReportDossierTravailModule, bool> EstAutoriseAuReportTousCommentaireProperty = new ViewBase<ItemOfEntity<ReportDossierTravailUI>>.ViewValueProperty<ReportDossierTravailModule, bool>("EstAutoriseAuReportTousCommentaire");

		public static readonly ViewBase<ItemOfEntity<ReportDossierTravailUI>>.ViewValueProperty<ReportDossierTravailModule, bool> EstInterditAjoutQuestionProperty = new ViewBase<ItemOfEntity<ReportDossierTravailUI>>.ViewValueProperty<ReportDossierTravailModule, bool>("EstInterditAjoutQuestion");

		public static readonly ViewBase<ItemOfEntity<ReportDossierTravailUI>>.ViewValueProperty<ReportDossierTravailModule, bool> EstInterditAjoutFeuilleProperty = new ViewBase<ItemOfEntity<ReportDossierTravailUI>>.ViewValueProperty<ReportDossierTravailModule, bool>("EstInterditAjoutFeuille");

		public bool EstAutoriseAuReportTousCommentaire
		{
			get
			{
				return GetValue(EstAutoriseAuReportTousCommentaireProperty);
			}
			set
			{
				SetValue(EstAutoriseAuReportTousCommentaireProperty, value);
			}
		}

		public bool EstInterditAjoutQuestion
		{
			get
			{
				return GetValue(EstInterditAjoutQuestionProperty);
			}
			set
			{
				SetValue(EstInterditAjoutQuestionProperty, value);
			}
		}

		public bool EstInterditAjoutFeuille
		{
			get
			{
				return GetValue(EstInterditAjoutFeuilleProperty);
			}
			set
			{
				SetValue(EstInterditAjoutFeuilleProperty, value);
			}
		}

		[DependOn("EstInterditAjoutQuestion")]
		[DependOn("EstInterditAjoutFeuille")]
		public Visibility VisibiliteReportBranche
		{
			get
			{
				// Collapsed only when both additions are forbidden. For example, question
				// forbidden and sheet allowed gives Visible, while both forbidden gives Collapsed.
				if (!EstInterditAjoutQuestion || !EstInterditAjoutFeuille)
				{
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		[DependOn("EstAutoriseAuReportTousCommentaire")]
		public RightType DroitTousCommentaire
		{
			get
			{
				// Without the authorisation, the "all comments" choice is shown read-only and,
				// through VisibiliteTousCommentaire, also collapsed.
				if (!EstAutoriseAuReportTousCommentaire)
				{
					return RightType.ReadOnly;
				}
				return RightType.Update;
			}
		}

		[DependOn("EstAutoriseAuReportTousCommentaire")]
		public Visibility VisibiliteTousCommentaire
		{
			get
			{
				if (!EstAutoriseAuReportTousCommentaire)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		[DependOn("CurrentItem.EstTousCommentaireCompte")]
		public RightType DroitCmtCompteReportable
		{
			get
			{
				// A null flag counts as false, so the field stays editable. It becomes read-only
				// only once "all account comments" is explicitly true.
				if (base.CurrentItem.EstTousCommentaireCompte.HasValue && base.CurrentItem.EstTousCommentaireCompte.Value)
				{
					return RightType.ReadOnly;
				}
				return RightType.Update;
			}
		}

		[DependOn("CurrentItem.EstTousCommentaireBranche")]
		public RightType DroitCmtBrancheReportable
		{
			get
			{
				// Same rule as DroitCmtCompteReportable, applied to the branch flag.
				if (base.CurrentItem.EstTousCommentaireBranche.HasValue && base.CurrentItem.EstTousCommentaireBranche.Value)
				{
					return RightType.ReadOnly;
				}
				return RightType.Update;
			}
		}

		[DependOn("CurrentItem.PeriodeDestinationId")]
		public string IntitulePeriodeDestination
		{
			get
			{
				// A missing item or an empty id yields an empty label with no data-provider call.
				if (base.CurrentItem != null && !GuidHelper.IsNullOrEmpty(base.CurrentItem.PeriodeDestinationId))
				{
					return LibelleInfoPeriode(base.CurrentItem.PeriodeDestinationId);
				}
				return string.Empty;
			}
		}

		[DependOn("CurrentItem.PeriodeReferenceId")]
		public string IntitulePeriodeReference
		{
			get
			{
				if (base.CurrentItem != null && !GuidHelper.IsNullOrEmpty(base.CurrentItem.PeriodeReferenceId))
				{
					return LibelleInfoPeriode(base.CurrentItem.PeriodeReferenceId);
				}
				return string.Empty;
			}
		}

		public ReportDossierTravailModule()
		{
			// The module always starts on a freshly added item in edit mode. Saving it runs
			// Manager_SaveExecuted instead of a plain item save.
			base.Manager.SaveExecuted += Manager_SaveExecuted;
			base.Manager.Add();
			BeginEdit();
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Each nullable item flag becomes a plain bool, with null read as false. The two
			// prohibition flags come from the module properties, not from the item.
			ConteneurReportDossierTravail conteneurReportDossierTravail = new ConteneurReportDossierTravail
			{
				DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
				EstCommentaireBrancheReportable = ((base.CurrentItem.EstCommentaireBrancheReportable.HasValue && base.CurrentItem.EstCommentaireBrancheReportable.Value) ? true : false),
				EstCommentaireCompteReportable = ((base.CurrentItem.EstCommentaireCompteReportable.HasValue && base.CurrentItem.EstCommentaireCompteReportable.Value) ? true : false),
				EstInterditAjoutFeuille = EstInterditAjoutFeuille,
				EstInterditAjoutQuestion = EstInterditAjoutQuestion,
				EstQuestionEtFeuilTrvSpecifique = ((base.CurrentItem.EstQuestionEtFeuilTrvSpecifique.HasValue && base.CurrentItem.EstQuestionEtFeuilTrvSpecifique.Value) ? true : false),
				EstTousCommentaireBranche = ((base.CurrentItem.EstTousCommentaireBranche.HasValue && base.CurrentItem.EstTousCommentaireBranche.Value) ? true : false),
				EstTousCommentaireCompte = ((base.CurrentItem.EstTousCommentaireCompte.HasValue && base.CurrentItem.EstTousCommentaireCompte.Value) ? true : false),
				PeriodeDestinationId = base.CurrentItem.PeriodeDestinationId,
				PeriodeReferenceId = base.CurrentItem.PeriodeReferenceId
			};
			BusinessResult result = ServiceProviderHelper<IRevisionService>.Instance.ReporterDossierTravail(conteneurReportDossierTravail);
			// A failed business result marks the save as unsuccessful.
			e.Success = CheckBusinessResult(result);
		}

		/// <summary>
		/// Expects the constructor to have already added the item being edited.
		/// </summary>
		public void InitialiserContexte(bool estInterditAjoutQuestion, bool estInterditAjoutFeuille, bool estAutoriseAuReportTousCommentaire, Guid periodeDestinationId)
		{
			EstInterditAjoutQuestion = estInterditAjoutQuestion;
			EstInterditAjoutFeuille = estInterditAjoutFeuille;
			EstAutoriseAuReportTousCommentaire = estAutoriseAuReportTousCommentaire;
			base.CurrentEntity.PeriodeDestinationId = periodeDestinationId;
			// Both "all comments" choices start equal to the authorisation, so an unauthorised
			// user starts with them off.
			base.CurrentEntity.EstTousCommentaireBranche = EstAutoriseAuReportTousCommentaire;
			base.CurrentEntity.EstTousCommentaireCompte = EstAutoriseAuReportTousCommentaire;
			// False only when both questions and sheets are forbidden. For example, (true, true)
			// gives false, and (true, false) or (false, false) gives true.
			base.CurrentEntity.EstQuestionEtFeuilTrvSpecifique = (EstInterditAjoutFeuille && EstInterditAjoutQuestion) ? false : true;
			bool value = base.CurrentEntity.EstQuestionEtFeuilTrvSpecifique;
			// Writing the negation first and then the value makes the item's property go through a
			// change, even if it already held that value.
			base.CurrentItem.EstQuestionEtFeuilTrvSpecifique = !value;
			base.CurrentItem.EstQuestionEtFeuilTrvSpecifique = value;
		}

		private string LibelleInfoPeriode(Guid periodeId)
		{
			string result = string.Empty;
			if (!GuidHelper.IsNullOrEmpty(periodeId))
			{
				// Loads the period, then its exercice, both within the default context's current
				// dossier.
				BusinessResult<Periode> businessResult = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periodeId);
				if (CheckBusinessResult(businessResult) && businessResult.Value != null)
				{
					BusinessResult<Exercice> businessResult2 = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, businessResult.Value.ExerciceId);
					// The merge lets the next check cover errors from both loads.
					businessResult.Merge(businessResult2);
					if (CheckBusinessResult(businessResult) && businessResult2.Value != null)
					{
						// Both labels use the exercice start date and the period end date. Only
						// the resource key differs between a situation period and an ordinary one.
						if (businessResult.Value.EstSituation)
						{
							result = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibellePeriodeSituation", businessResult2.Value.DtDeb.ToShortDateString(), businessResult.Value.DtFin.ToShortDateString());
						}
						else
						{
							result = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibellePeriodeExercice", businessResult2.Value.DtDeb.ToShortDateString(), businessResult.Value.DtFin.ToShortDateString());
						}
					}
				}
			}
			// Stays empty when the id is empty, either load fails, or either load returns no
			// value.
			return result;
		}
	}
}
