/*
 * Runs a consistency check over the dossiers the user picks and shows the resulting reports.
 * ControlerListeDossier gets the selection from SelectionnerDossiers. For each dossier it reads
 * the entity, calls the check service and keeps each successful TreatmentReport, while a
 * NotifiableCtrlCoherence drives a cancelable progress window. The notifier shares one
 * ContexteExecutionCtrlCoherence holding the total, the done count and the current code.
 * Initialiser must set the total before the first OnNext, because the window is created lazily
 * with that total as its range.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherence;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
	public class CtrlCoherenceModule : UIItemModule<ParamCtrlCoherence, ParamCtrlCoherenceView>
	{
		#region Methodes Public

		public CtrlCoherenceModule()
			: base(UIModuleBaseOptions.ReadOnly)
		{
		}

		/// <summary>
		/// If checking one dossier fails, only that dossier's report is dropped. If reading its
		/// entity fails, the whole run ends. A cancel after a dossier keeps the reports gathered so
		/// far and still shows them.
		/// </summary>
		public void ControlerListeDossier()
		{
			BusinessResult<List<Guid>> uidsDossierResult = SelectionnerDossiers();
			CheckBusinessResult(uidsDossierResult);
			// A dismissed selection dialog returns an empty list with no violation, so the loop
			// runs zero times, OnStop finds no window to close and no list is shown.
			if (uidsDossierResult.HasViolations())
			{
				return;
			}

			List<TreatmentReport> treatmentReports = new List<TreatmentReport>();

			NotifiableCtrlCoherence notifiable = new NotifiableCtrlCoherence();
			// Must come before the first OnNext, because the lazily started window takes
			// NbDossiersTotal as its number of steps.
			notifiable.Initialiser(uidsDossierResult.Value.Count);

			foreach (Guid ideDossier in uidsDossierResult.Value)
			{
				var getChoixEntrepriseEntite = this.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(ideDossier);
				// If a file's entity cannot be read, the whole run stops at once, closing the
				// progress window, with no list of reports.
				if (!CheckBusinessResult(getChoixEntrepriseEntite))
				{
					notifiable.OnStop();
					return;
				}

				// Sets the current code before OnProgress raises the count, so the status shows
				// this dossier's own position.
				notifiable.OnNext(NotifiableCtrlCoherence.CreerNotification(getChoixEntrepriseEntite.Value.Code));

				BusinessResult<TreatmentReport> controlerCoherenceDossierResult = ServiceProviderHelper<ICtrlCoherenceService>.Instance.ControlerCoherenceDossier(ideDossier);
				if (CheckBusinessResult(controlerCoherenceDossierResult))
				{
					treatmentReports.Add(controlerCoherenceDossierResult.Value);
				}

				// The gauge advances even when the check failed, so it still moves one step per
				// dossier.
				notifiable.OnProgress();

				// Cancellation is polled only after a dossier is finished, so a check already
				// started always completes.
				if (notifiable.Wait.CheckCancel())
				{
					break;
				}
			}

			// Closes the window after a normal end or a cancel; the early return above closes it
			// itself.
			notifiable.OnStop();

			// This is empty when cancelling, reading or checking failed before any report was kept.
			if (treatmentReports.HasElement())
			{
				UIFormProxy<ListeRapportTraitementFormProxy>.Instance.AfficherListeRapports(
					ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceForm.TitreRapportDeTraitement"),
					treatmentReports);
			}
		}
		#endregion

		#region Methodes Private

		private static BusinessResult<List<Guid>> SelectionnerDossiers()
		{
			var result = new BusinessResult<List<Guid>>();
			result.Value = new List<Guid>();

			// --- 1) personnalisation de la fenêtre de sélection
			LookupHelper helper = LookupHelper.CreateHelper();
			helper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
			helper.SelectedKeys = new List<Guid>();
			helper.IsMultiSelection = true;

			// --- 2) affichage de la fenêtre de sélection
			if (helper.ShowDialog() != DialogResult.OK)
			{
				// Value is already an empty list here, so a dismissed dialog yields no warning and
				// nothing to check.
				return result;
			}

			// --- 3) exploitation des éléments sélectionnés
			if (helper.SelectedKeys.Count == 0)
			{
				// A confirmed but empty selection adds a warning and keeps the empty list.
				result.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle,
					"ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceForm.SelectionnerAuMoinsUnDossier");
				return result;
			}
			else
			{
				// The cast relies on SelectedKeys still holding a List<Guid>, as assigned in step
				// 1.
				result.Value = (List<Guid>)helper.SelectedKeys;
			}

			return result;
		}
		#endregion
	}

	/// <summary>
	/// Relays progress to a Lanlavik.Wait window and keeps the counts in its
	/// ContexteExecutionCtrlCoherence.
	/// </summary>
	public class NotifiableCtrlCoherence : Notify.NotifiableLinkedToIdBase<NotificationCtrlCoherence>
	{
		private Lanlavik.Wait _wait = null;

		private readonly ContexteExecutionCtrlCoherence _contexteExecution;

		public NotifiableCtrlCoherence()
		{
			_contexteExecution = new ContexteExecutionCtrlCoherence();
		}

		public Lanlavik.Wait Wait
		{
			get
			{
				// The window is created and started on first access, so a null _wait in OnStop
				// means no window was ever shown.
				if (_wait == null)
				{
					_wait = new Lanlavik.Wait();
					_wait.Start(WaitDialogMode.Jauge, WaitOptions.Cancelable,
						ContexteExecution.NbDossiersTotal,
						ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceForm.FormTitle"));
				}
				return _wait;
			}
		}

		public ContexteExecutionCtrlCoherence ContexteExecution
		{
			get { return _contexteExecution; }
		}

		private string StatutAvancement
		{
			get
			{
				// With 3 dossiers, NbDossiersTraites is still 0 while the first one is being
				// checked, so position 1 of 3 is passed. OnProgress raises the count only after
				// the status was set.
				return string.Format(
					CultureInfo.CurrentCulture,
					ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceForm.AvancementGlobal",
						ContexteExecution.CodeDossierCourant,
						ContexteExecution.NbDossiersTraites + 1,
						ContexteExecution.NbDossiersTotal));
			}
		}

		public static NotificationCtrlCoherence CreerNotification(string codeDossier)
		{
			var resultat = new NotificationCtrlCoherence();

			resultat.BusinessResult = new Data.BusinessResult();

			resultat.CodeDossier = codeDossier;

			return resultat;
		}

		public void Initialiser(int nbDossiers)
		{
			this.ContexteExecution.NbDossiersTotal = nbDossiers;
		}

		public override void OnNext(NotificationCtrlCoherence value)
		{
			ContexteExecution.CodeDossierCourant = value.CodeDossier;
			this.Wait.Status = StatutAvancement;
		}

		public override void OnProgress(int percentage, Executable.Enumeration.EtatTraitement etat, string detail)
		{
			// --- On ignore le percentage en arg
		}

		/// <summary>
		/// Drives the gauge one step per dossier; the percentage overload above is ignored.
		/// </summary>
		public void OnProgress()
		{
			this.ContexteExecution.NbDossiersTraites++;
			this.Wait.ProgressOne();
		}

		public void OnStop()
		{
			// --- CheckCancel() ferme la fenetre seulement quand InternalCanel est a true
			//     Il y a cancel quand on fois sur bouton cancel ou erreur
			//     Il est appellé tout le temps
			//     Donc il faut forcer le close de la fenetre a la fin
			if (_wait != null)
			{
				// Moves the gauge to its last step whatever was reached, for example after a
				// cancel at 1 of 3.
				_wait.Position = _wait.MaximumStep;
				_wait.Stop();
			}
		}
	}
}
