/*
 * Sets up the balance consultation screen from an incoming context. On the first call, while no
 * current item exists, InitialiserContexte applies default filters, reads access rights, and calls
 * InitialiserInfoGestion to find out whether the relevant exercice has a management-class journal.
 * It then opens and loads the balance. On later calls it only copies the consultation dates into
 * the filters. Both paths then adjust the notification types listened to and cancel any pending
 * filter-change notification.
 */
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>, IContexteInitialiseur<ContexteInformationBal>, ICtrlCommentaire, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule
	{
		public void InitialiserContexte(ContexteInformationBal contexte)
		{
			// A null CurrentItem marks the first initialisation; once an item exists, only the
			// else branch runs and nothing is reloaded.
			if (base.CurrentItem == null)
			{
				if (contexte != null && contexte.Parametre != null)
				{
					TypeFenetreBal = contexte.Parametre.TypeFenetreBal;
				}
				if (ApplicationHelper.EstTortaliaLive())
				{
					VisibiliteAssociationDoc = Visibility.Collapsed;
				}
				// Defaults are written on the filter entity itself; the refresh that follows is
				// skipped while the filters are in edit mode.
				ValoriserFiltrePardefaut(base.Filtres.Entity);
				if (!base.Filtres.IsEditing)
				{
					base.Filtres.Refresh();
				}
				ValoriserFiltreVVPPardefaut(base.Filtres);
				EstPrest = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire;
				PossedeIsarevise = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
				PossedeDroitSupervision = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionSupervision);
				EstAutoriseConsultBal = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationBalance);
				// Comment criteria are offered only on a revision balance to users with the
				// Isarevise right, so TypeFenetreBal must already have been taken from the context
				// above.
				EstCriteresCommentaireDisponible = (PossedeIsarevise && TypeFenetreBal == TypeFenetreBal.BalanceRevision);
				// Runs after the default filters are set, because it reads the situation period or
				// end date they hold.
				InitialiserInfoGestion();
				TitreFenetreBalance = ObtenirResource("BalancePrincipale");
				OuvrirBalanceAvecContexte(contexte);
				// If opening the balance left the module in a critical state, loading and account
				// preselection are skipped.
				if (!base.IsCriticalState)
				{
					// The format state flags this load as part of context initialisation; the
					// finally block removes it even if loading throws.
					base.States.Include(EtatInitialiserContexteFormatState);
					try
					{
						ChargementConsultationBalance();
						// Moves to the account whose id equals CompteIdSelectionne; when no
						// account matches, the current position is left unchanged.
						if (contexte?.Parametre != null && contexte.Parametre.CompteIdSelectionne.HasValue && base.CurrentItem.Comptes != null)
						{
							CompteConsultationBalanceUIView compteConsultationBalanceUIView = base.CurrentItem.Comptes.FirstOrDefault((CompteConsultationBalanceUIView c) => GuidHelper.IsEqual(c.CompteId, contexte.Parametre.CompteIdSelectionne.Value));
							if (compteConsultationBalanceUIView != null)
							{
								base.CurrentItem.Comptes.MoveCurrentTo(compteConsultationBalanceUIView);
							}
						}
					}
					finally
					{
						base.States.Exclude(EtatInitialiserContexteFormatState);
					}
				}
			}
			else if (contexte?.Parametre != null && contexte.Parametre.DateFinConsultation.HasValue && contexte.Parametre.DateDebutConsultation.HasValue)
			{
				// Both dates must be present, and they are set without starting a filter edit.
				base.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.DtConsultationDebutProperty, contexte.Parametre.DateDebutConsultation);
				base.Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.DtConsultationFinProperty, contexte.Parametre.DateFinConsultation);
			}
			if (TypeFenetreBal == TypeFenetreBal.BalanceRevision)
			{
				// The OR adds the comment-period filter notification to the types already listened
				// to without clearing them.
				NotificationManager.TypesMessageAEcouter |= TypeMessageNotification.NotificationFiltreCommentairePeriode;
			}
			AnnulerNotificationFiltreEnModification();
		}

		/// <summary>
		/// Shows the management components when the dossier has a journal of class Gestion. The
		/// exercice comes from the situation period when one is set, otherwise from the end date.
		/// If neither yields an exercice, ExerciceId stays unset and journals are listed for the
		/// domain and dossier only.
		/// </summary>
		private void InitialiserInfoGestion()
		{
			JournalQueryFilter filter = new JournalQueryFilter
			{
				DomaineId = EntreeComptaUIContext.GetContext(this).IdDomaine,
				DossierId = EntreeComptaUIContext.GetContext(this).DossierId
			};
			if (GuidHelper.IsNullOrEmpty(base.Filtres.PeriodeSituationId))
			{
				if (base.Filtres.DtConsultationFin.HasValue)
				{
					BusinessResult<Exercice> businessResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice
					{
						DossierId = filter.DossierId
					}, base.Filtres.DtConsultationFin.Value);
					if (CheckBusinessResult(businessResult) && businessResult.Value != null)
					{
						filter.ExerciceId = businessResult.Value.Id;
					}
				}
			}
			else
			{
				BusinessResult<Periode> businessResult2 = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, PeriodeSituationId);
				if (CheckBusinessResult(businessResult2) && businessResult2.Value != null)
				{
					BusinessResult<Exercice> source = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId, businessResult2.Value.ExerciceId);
					// Merging the exercice result into the period result lets a single
					// CheckBusinessResult report a failure from either load.
					businessResult2.Merge(source);
					if (CheckBusinessResult(businessResult2) && source.Value != null)
					{
						filter.ExerciceId = source.Value.Id;
					}
				}
			}
			BusinessResult<IEnumerable<Journal>> businessResult3 = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(filter);
			if (CheckBusinessResult(businessResult3) && !EnumerableHelper.IsNullOrEmpty(businessResult3.Value))
			{
				bool flag = JournalRules.ExisteJournalClasseEcriture(businessResult3.Value.ToList(), ClasseEcriture.Gestion);
				// PossedeJnlGestion is only set to true here; when no management journal is found
				// it keeps its previous value.
				if (flag)
				{
					PossedeJnlGestion = flag;
					AfficherComposantGestion();
				}
			}
		}

		/// <summary>
		/// Compares the interval code with the selected cycle or class code; a missing selection is
		/// compared as the type's default value.
		/// </summary>
		private bool EstInCycleConsultationBalance(IntervalleCompte interv)
		{
			return interv.Code == base.Filtres.CodeIntervCyclesOuClassesBalance.GetValueOrDefault();
		}
	}
}
