/*
 * Moves selected entries from an origin journal to a destination journal. Initialiser builds the
 * entity from the caller's context. When the manager raises SaveExecuted, the handler loads both
 * journals and asks for confirmation through VirmtMvtJnlUIRules. It then sorts the entries by id,
 * splits them into batches and sends each batch to the transfer service while a wait dialog shows
 * progress. Afterwards it shows a text report of transferred and rejected counts with the
 * service's violation messages. An entry notification is sent if at least one batch succeeded.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    public class SaisieVirmtMvtSurJournalModule : UIItemModule<VirmtMvtSurJournalUI, Journaux.SaisieVirmtMvtSurJournal.VirmtMvtSurJournalUIView>, INotificationModule
	{

		#region Membres privés
		private NotificationManager _notificationManager;
		#endregion

		#region Constructeurs
		public SaisieVirmtMvtSurJournalModule()
			: base()
		{
			// Subscribing here makes every save run by the manager start the transfer in
			// Manager_SaveExecuted.
			Manager.SaveExecuted += this.Manager_SaveExecuted;
		}

		protected JournalDataProvider JournalDataProvider
		{
			get
			{
				return this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description);
			}
		}

		#endregion

		#region Methodes

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			Wait.ShowWaitStatus();

			var currentEntity = this.CurrentEntity;
			var wait = new Wait();
			var titreAffichageWait = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.FormTitle");
			// The wait dialog's range is the number of selected entries, and the value returned by
			// each successful batch is passed to Progress.
			wait.Start(WaitDialogMode.Message, WaitOptions.None, currentEntity.ListeEcritureId.Count, titreAffichageWait, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.ChargementVirement"));
			var virementOk = false;
			try
			{
				var origineResult = JournalDataProvider.ChargerJournal(currentEntity.DossierId, currentEntity.ExerciceId, currentEntity.JournalOrigineId);
				// Each step runs only if the previous result passes CheckBusinessResult. A failure
				// or a refused confirmation skips the transfer and the report, but the finally
				// block still stops the wait dialog.
				if (CheckBusinessResult(origineResult))
				{
					var destinationResult = JournalDataProvider.ChargerJournal(currentEntity.DossierId, currentEntity.ExerciceId, currentEntity.JournalDestinationId);
					if (CheckBusinessResult(destinationResult))
					{
						var resultConfirm = VirmtMvtJnlUIRules.VerifierConfirmVirement(origineResult.Value, destinationResult.Value, currentEntity.ListeEcritureId.Select(ecri => ecri.EcritureId));
						if (CheckBusinessResult(resultConfirm) && resultConfirm.Value)
						{
							// The sorted list is stored back on the entity, so batches are cut in
							// ascending id order and the count used in the report is unchanged.
							currentEntity.ListeEcritureId = currentEntity.ListeEcritureId.OrderBy(p => p.EcritureId).ToList();

							var listeLot = ConstituerListeLot(currentEntity.ListeEcritureId);

							// Only failed batches feed this result. Its Value sums the counts
							// returned by failing calls and is read below as the number of
							// rejected entries.
							var resultatVirement = new BusinessResult<int>();
							BusinessResult<int> resultLot = null;
							foreach (var lot in listeLot)
							{
								resultLot = ServiceProviderHelper<IVirementJournalService>.Instance.VirerEcritures(currentEntity.DossierId, lot, currentEntity.JournalDestinationId);

								if (resultLot.IsSuccess)
								{
									// Set as soon as any batch succeeds, even if later batches
									// fail. It alone decides whether the notification is sent.
									virementOk = true;
									wait.Progress(resultLot.Value);
								}
								else
								{
									resultatVirement.Merge(resultLot);
									resultatVirement.Value += resultLot.Value;
								}
							}

							var contexte = new ConsultRapportTraitmtContexte();
							contexte.Key = Guid.NewGuid();
							contexte.Titre = titreAffichageWait;

							var built = new StringBuilder();
							built.AppendLine("-------------------------------------------------------");
							// The transferred count is the total minus the rejected count. For
							// example, 250 entries with failed batches returning 30 give 220
							// transferred to the destination journal's code and 30 rejected.
							built.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.VirementTermine", currentEntity.ListeEcritureId.Count - resultatVirement.Value, destinationResult.Value.Code));
							built.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.NbEcriRejetees", resultatVirement.Value));
							built.AppendLine("-------------------------------------------------------");

							foreach (var violation in resultatVirement.Violations)
							{
								built.AppendLine(violation.Message);
							}

							contexte.Rapport = built.ToString();

							UIFormProxy<ConsultationRapportTraitmtFormProxy>.Instance.ShowConsultRapportTraitmt(contexte);

						}
					}


				}
			}
			finally
			{
				// Stopping here closes the wait dialog even if a service call throws. In that case
				// the exception propagates and the notification below is not sent.
				wait.Stop();
			}

			if (virementOk)
			{
				this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Ecriture);
				this.NotificationManager.EnvoyerMessages();
			}


		}

		/// <summary>
		/// Splits the list into consecutive batches of at most VrmtMvtBaseRules.TailleMaxLot
		/// entries. A list no longer than that limit, including an empty one, is returned as the
		/// single batch, and it is the same list instance. Otherwise a new batch starts at each
		/// index that is a multiple of the limit. With a limit of 100 and 250 entries, the batches
		/// hold indexes 0–99, 100–199 and 200–249.
		/// </summary>
		private static System.Collections.Generic.List<System.Collections.Generic.List<EcritureLegerePourVrmt>> ConstituerListeLot(System.Collections.Generic.List<EcritureLegerePourVrmt> listeEcriture)
		{
			var listeLot = new System.Collections.Generic.List<System.Collections.Generic.List<EcritureLegerePourVrmt>>();

			if (listeEcriture.Count <= VrmtMvtBaseRules.TailleMaxLot)
			{
				listeLot.Add(listeEcriture);
			}
			else
			{
				System.Collections.Generic.List<EcritureLegerePourVrmt> lot = null;
				for (int i = 0; i < listeEcriture.Count; i++)
				{
					if (i == 0)
					{
						lot = new System.Collections.Generic.List<EcritureLegerePourVrmt>();
					}
					else
					{
						if (i % VrmtMvtBaseRules.TailleMaxLot == 0)
						{
							listeLot.Add(lot);
							lot = new System.Collections.Generic.List<EcritureLegerePourVrmt>();
						}
					}
					lot.Add(listeEcriture[i]);
				}

				// The last batch is still open after the loop and is added here. It is never
				// empty, because each new batch receives the entry at the index that opened it.
				if (lot.Count > 0)
				{

					listeLot.Add(lot);
				}
			}

			return listeLot;
		}

		/// <summary>
		/// Only the exercise, origin journal, entry list and DossierId come from the context.
		/// JournalDestinationId is not set here, although the save handler reads it.
		/// </summary>
		public void Initialiser(VirmtMvtSurJournalUIContexte contexte)
		{
			var entity = new VirmtMvtSurJournalUI();
			entity.Key = Guid.NewGuid();

			entity.ExerciceId = contexte.ExerciceId;
			entity.JournalOrigineId = contexte.JournalId;
			entity.ListeEcritureId = contexte.ListeEcritureId;
			entity.DossierId = contexte.DossierId;

			this.CurrentEntity = entity;

		}
		#endregion

		#region services
		/// <summary>
		/// Created on first use and set to listen to no message type, so it serves only to send the
		/// entry notification after a transfer.
		/// </summary>
		public NotificationManager NotificationManager
		{
			get
			{
				if (_notificationManager == null)
				{
					_notificationManager = new NotificationManager();
					_notificationManager.TypesMessageAEcouter = Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.None;
				}
				return _notificationManager;
			}
		}

		/// <summary>
		/// Left empty, since the manager listens to no message type.
		/// </summary>
		public void TraiterMessagesRecus()
		{
		}
		#endregion
	}

}
