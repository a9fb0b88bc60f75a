/*
 * Keeps the balance consultation in step with notifications and with saved views. A cycle-change
 * notification whose context matches the current period and revision cycle list selects that cycle
 * in Filtres and refreshes the balance. A batch without such a message, or outside a revision
 * balance filtered by SelectionMontants, just refreshes. Every refresh sets
 * _estForcerCreationCommentaireViewNecessaire, and the cycle-change duration is traced afterwards.
 * BrancherVueModule must run first so that VueModule calls back here: saving turns the validated
 * filter into serialized entries, loading splits one stored format state into four per-tab states,
 * and loading or resetting a view resets and reapplies Filtres.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using CodeFinal_MetierDeWeb = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI;
using CodeFinal_IMetierDeWeb = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IConsultationBalanceModule;
using CodeFinal_ModuleView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUIView;
using CodeFinal_FiltrageModuleView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView;
using CodeFinal_FiltrageDataType = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI;
using Lanlavik.Data.FormatState;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public partial class ConsultationBalanceModule
	{
		/// <summary>
		/// Refresh happens in two cases: the outer test fails, or the notified cycle differs from
		/// the selected one. A matching message whose period or cycle doesn't match, or whose cycle
		/// is already selected, leaves the balance untouched.
		/// </summary>
		private void InternalTraiterMessagesRecus(TraiterMessagesNotificationRecusEventArgs e)
		{
			bool raffraichirBalance = false;
			MessageNotificationAvecContexteEventArgs messageContexte = null;
			// Only the first message of this type is used. List.Find returns null when there is
			// none, which fails the type test below and sends control to the else branch.
			MessageNotificationEventArgs messageSynchronisationCycleBranche = e.ListeMessage.Find(p => p.TypeMessage == Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ConsultationDossierControleChangementCycle);

			if (messageSynchronisationCycleBranche is MessageNotificationAvecContexteEventArgs
				&& ListeCycleRevision != null && TypeFenetreBal == TypeFenetreBal.BalanceRevision
				&& Filtres.TypeBalance == TypeBalance.SelectionMontants)
			{
				messageContexte = (MessageNotificationAvecContexteEventArgs)messageSynchronisationCycleBranche;
				if (messageContexte.Contexte is InfosSynchroBalRevDossierControleUI)
				{
					Guid periodeIdTraitement = DonnerPeriodeId();
					// When DonnerPeriodeId gives no period, or the notification is for another
					// period, nothing is selected and no refresh happens.
					if (!periodeIdTraitement.IsNullOrEmpty()
						&& Equals(periodeIdTraitement, ((InfosSynchroBalRevDossierControleUI)messageContexte.Contexte).PeriodeId))
					{
						Guid cycleIdTraitement = ((InfosSynchroBalRevDossierControleUI)messageContexte.Contexte).CycleId;
						// The cycle is looked up by id, so a notified cycle that is not in
						// ListeCycleRevision is ignored without a refresh.
						ProgTrvPerioBranche cycleEnCours = ListeCycleRevision.FirstOrDefault(lcr => lcr.Id.IsEqual(cycleIdTraitement));
						if (cycleEnCours != null)
						{
							// CodeIntervCyclesOuClassesBalance is 1-based, with 0 or null meaning
							// no cycle, so a code of 3 points at ListeCycleRevision[2]. The cycle
							// is set only if none is selected or the selected one differs. If code
							// 3 already holds the notified cycle, nothing changes and there is no
							// refresh.
							if (Filtres.CodeIntervCyclesOuClassesBalance.GetValueOrDefault() == default(short)
								|| !cycleEnCours.Id.IsEqual(ListeCycleRevision[Filtres.CodeIntervCyclesOuClassesBalance.Value - 1].Id))
							{
								// Example: the notified cycle at index 2 becomes code 3 after the
								// increment below.
								int cycleIndex = ListeCycleRevision.IndexOf(cycleEnCours);
								// Filtres is put in edit mode if it isn't already, and the edit is
								// left open here.
								if (!Filtres.IsEditing)
									Filtres.BeginEdit();

								// Valeur qui est passé au Monitoring
								// Ne pas la déplacer
								cycleIndex++;

								// The Changed handler is detached so that this assignment doesn't
								// run CodeIntervCyclesOuClassesBalanceProperty_Changed, and the
								// finally block reattaches it even if the assignment throws. The
								// refresh is done by Actualiser below instead.
								CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty.Changed -= CodeIntervCyclesOuClassesBalanceProperty_Changed;
								try
								{
									Filtres.CodeIntervCyclesOuClassesBalance = (short)cycleIndex;
								}
								finally
								{
									CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty.Changed += CodeIntervCyclesOuClassesBalanceProperty_Changed;
								}

								raffraichirBalance = true;
							}
						}
					}
				}
			}
			else
				raffraichirBalance = true;

			if (raffraichirBalance)
			{
				try
				{
					// The flag is set in finally, so even a failing Actualiser leaves
					// _estForcerCreationCommentaireViewNecessaire true.
					Actualiser();
				}
				finally
				{
					_estForcerCreationCommentaireViewNecessaire = true;
				}
			}

			// Called on every path. messageContexte stays null unless the outer test passed, and
			// in that case InformerMonitoringAzure does nothing.
			InformerMonitoringAzure(messageContexte);
		}

		/// <summary>
		/// Informe le Monitoring Azure en remplissant le TraceEvent et le TraceMetric.
		/// </summary>
		/// <param name="messageContexte">Message avec le contexte.</param>
		private static void InformerMonitoringAzure(MessageNotificationAvecContexteEventArgs messageContexte)
		{
			// Only a synchronisation context carries the trace parameters and stopwatch that are
			// reported.
			if (messageContexte != null
				&& messageContexte.Contexte != null
				&& messageContexte.Contexte is InfosSynchroBalRevDossierControleUI)
			{
				TraceEventParameters paramTracageChangementCycle = ((InfosSynchroBalRevDossierControleUI)messageContexte.Contexte).ParamTracageChangementCycle;
				Stopwatch chronoDureeChangementCycle = ((InfosSynchroBalRevDossierControleUI)messageContexte.Contexte).ChronoDureeChangementCycle;

				if (paramTracageChangementCycle != null && chronoDureeChangementCycle != null)
				{
					chronoDureeChangementCycle.Stop();
					// The stopwatch is stopped before it is read, so the duration covers the time
					// up to this point.
					double dureeChangementCycle = chronoDureeChangementCycle.Elapsed.TotalSeconds;
					// Pour ne pas envoyer de trace avec des valeurs vides dans le cas d'un Synchronisation circuit revisions
					if (paramTracageChangementCycle.GetPropertyValue(ApplicationResources.Instance
								.GetString("Common.Performances.Performance.CycleDepart")).IsNotNullOrEmpty()
						&& dureeChangementCycle != 0)
					{
						// The duration is formatted with the invariant culture, so 1.25 seconds is
						// written as "1.25" whatever the user's culture.
						paramTracageChangementCycle.SetProperty(ApplicationResources.Instance
									.GetString("Common.Performances.Performance.DureeChangementCycle"), dureeChangementCycle.ToString(CultureInfo.InvariantCulture));

						// The same resource name labels both the event and the metric, so the
						// duration appears in both.
						Lanlavik.Diagnostics.Trace.TrackEvent(ApplicationResources.Instance
							.GetString("Common.Performances.Performance.MonitoringChangementCycleRevision"), paramTracageChangementCycle);
						Lanlavik.Diagnostics.Trace.TrackMetric(ApplicationResources.Instance
							.GetString("Common.Performances.Performance.MonitoringChangementCycleRevision"), dureeChangementCycle);
					}

					// Reset runs whether or not a trace was sent, leaving the stopwatch stopped at
					// zero.
					chronoDureeChangementCycle.Reset();
				}
			}
		}

		/// <summary>
		/// Only reading each account's CommentairesCompte.ListeCommentaire matters here, and the
		/// empty if body discards the test result. Does nothing when CurrentItem or its Comptes is
		/// null.
		/// </summary>
		private void ForcerCreationInstanceCommentaireViewPourChaqueCompte()
		{
			// Cela permet de crée les CompteCommentairePeriodeView que l'on aura besoin même si on n'affiche pas
			// tous les colonnes commentaires.
			// Cela est utile lors de l'export excel par exemple pour ne pas avoir besoin d'aller en DB
			if (CurrentItem != null && CurrentItem.Comptes != null)
			{
				foreach (CompteConsultationBalanceUIView compte in CurrentItem.Comptes)
				{
					if (compte.CommentairesCompte.ListeCommentaire.IsNullOrEmpty()) { }
				}
			}
		}
		#region BandeauxNotifications

		/// <summary>
		/// Obtient ou défini le mode d'affichage du bandeau d'information (dans la balance).
		/// </summary>
		public DataInformationBlockDisplayMode BandeauInformationDisplayMode
		{
			// Stored through GetValue/SetValue on BandeauInformationDisplayModeProperty rather
			// than a backing field.
			get { return this.GetValue(BandeauInformationDisplayModeProperty); }
			set { this.SetValue(BandeauInformationDisplayModeProperty, value); }
		}

		/// <summary>
		/// Afficher les notifications qui indiquent que le filtre de la balance a été modifié.
		/// </summary>
		public void AfficherNotificationFiltreEnModification()
		{
			// Shows the banner in Information mode. AnnulerNotificationFiltreEnModification hides
			// it only while it is still in that mode.
			this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
		}

		/// <summary>
		/// Si les notifications qui indiquent que le filtre de la balance a été modifié sont visible, alors on les cache. Sinon, rien ne se passe.
		/// </summary>
		public void AnnulerNotificationFiltreEnModification()
		{
			// Only the Information mode is cleared; any other display mode is left as it is.
			if (this.BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
				this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
		}
		#endregion

		#region IVueModule et formatStateCourant

		/// <summary>
		/// Surcharge parce que nous sommes une fenêtre chargée à partir du fw winform
		/// </summary>
		public void BrancherVueModule(UIForm uiFormMetier)
		{
			// Must run before any view is loaded or saved, because the handlers below are what
			// make VueModule call back into this module.
			VueModule.InitializeModuleOwner(this, uiFormMetier, true, true);
			VueModule.ConstruireFormatStateAvantSauvegarde += VueModule_ConstruireFormatStateAvantSauvegarde;
			VueModule.ConstruireMainFormatState += VueModule_ConstruireMainFormatState;
			VueModule.ConstruireDonneesFiltre += VueModule_ConstruireDonneesFiltre;
			VueModule.FaireApresReinitialiserVue += VueModule_FaireApresReinitialiserVue;
			VueModule.ChargerFiltreVue += VueModule_ChargerFiltreVue;
		}

		/// <summary>
		/// Loading a view's filter and reinitialising the view both go through
		/// ChangerFiltresAvecVue.
		/// </summary>
		private void VueModule_ChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
		{
			ChangerFiltresAvecVue();
		}

		private void VueModule_FaireApresReinitialiserVue(object sender, EventArgs e)
		{
			ChangerFiltresAvecVue();
		}

		private void ChangerFiltresAvecVue()
		{
			// A pending edit, such as one opened by a cycle-change notification, is cancelled
			// before the filter is reinitialised.
			if (Filtres.IsEditing)
				Filtres.CancelEdit();
			ReinitialiserFiltre(); // On initialise avec les valeurs par défaut (dans le class diagram)
			// While a wait indicator is shown, it is stopped around AppliquerFiltre. It is then
			// restarted with its previous title and status, using WaitOptions.None and 0.
			if (Wait.DefaultWaitService.Active)
			{
				Wait.DefaultWaitService.Stop();
				AppliquerFiltre(); // On applique la validation
				Wait.DefaultWaitService.Start(WaitOptions.None, 0, Wait.DefaultWaitService.Title, Wait.DefaultWaitService.Status);
			}
			else
				AppliquerFiltre(); // On applique la validation
		}

		/// <summary>
		/// When Filtres fails validation under the current UI culture, no entry is added. Instead,
		/// e.Br receives a new BusinessResult that is passed to
		/// VueModule.AjouterBrEnregistrementNonEffectue.
		/// </summary>
		private void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
		{
			if (Filtres.Validate(CultureInfo.CurrentUICulture))
			{
				// Enums are stored as their numeric value cast to int, and other filter values as
				// they are, each under its own ZoneSvg key.
				e.DictionnaireDonnees.Add(ZoneSvgTypeBalance, VueHelper.Serialiser((int)Filtres.TypeBalance.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgEstANExclus, VueHelper.Serialiser(Filtres.EstANExclus));
				e.DictionnaireDonnees.Add(ZoneSvgModeFiscalGestion, VueHelper.Serialiser((int)Filtres.ModeFiscalGestion.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgCompteDebut, VueHelper.Serialiser(Filtres.CptDebut));
				e.DictionnaireDonnees.Add(ZoneSvgCompteFin, VueHelper.Serialiser(Filtres.CptFin));
				e.DictionnaireDonnees.Add(ZoneSvgModeFiltreCptAuxDetaille, VueHelper.Serialiser((int)Filtres.ModeFiltreCptAuxDetaille.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgModeFiltreCptCentralisateur, VueHelper.Serialiser((int)Filtres.ModeFiltreCptCentralisateur.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgTypeMouvemente, VueHelper.Serialiser((int)Filtres.TypeMouvemente.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgEtatCompteVisa, VueHelper.Serialiser((int)Filtres.EtatCompteVisa.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgTypeSolde, VueHelper.Serialiser((int)Filtres.TypeSolde.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgTypeCptSoldes, VueHelper.Serialiser((int)Filtres.TypeCptSoldes.GetNumericValue()));
				e.DictionnaireDonnees.Add(ZoneSvgSoldeDebut, VueHelper.Serialiser(Filtres.SoldeDebut));
				e.DictionnaireDonnees.Add(ZoneSvgSoldeFin, VueHelper.Serialiser(Filtres.SoldeFin));
				e.DictionnaireDonnees.Add(ZoneSvgCumulDebut, VueHelper.Serialiser(Filtres.CumulDebut));
				e.DictionnaireDonnees.Add(ZoneSvgCumulFin, VueHelper.Serialiser(Filtres.CumulFin));
				e.DictionnaireDonnees.Add(ZoneSvgEcartDebut, VueHelper.Serialiser(Filtres.EcartDebut));
				e.DictionnaireDonnees.Add(ZoneSvgEcartFin, VueHelper.Serialiser(Filtres.EcartFin));
				// The four PPMoins1 variation bounds are written only when Variation and PPMoins1
				// exist, so the stored data may lack these keys.
				if (Filtres.Variation != null && Filtres.Variation.PPMoins1 != null)
				{
					e.DictionnaireDonnees.Add(ZoneSvgVariationValeurPPMoins1Debut, VueHelper.Serialiser(Filtres.Variation.PPMoins1.ValeurDebut));
					e.DictionnaireDonnees.Add(ZoneSvgVariationValeurPPMoins1Fin, VueHelper.Serialiser(Filtres.Variation.PPMoins1.ValeurFin));
					e.DictionnaireDonnees.Add(ZoneSvgVariationPctPPMoins1Debut, VueHelper.Serialiser(Filtres.Variation.PPMoins1.PourcentageDebut));
					e.DictionnaireDonnees.Add(ZoneSvgVariationPctPPMoins1Fin, VueHelper.Serialiser(Filtres.Variation.PPMoins1.PourcentageFin));
				}
				e.DictionnaireDonnees.Add(ZoneSvgEstAffichageCommentaires, VueHelper.Serialiser(Filtres.EstAffichageCommentaires));
				e.DictionnaireDonnees.Add(ZoneSvgEstCalculExtraComptable, VueHelper.Serialiser(Filtres.EstCalculExtraComptable));
				e.DictionnaireDonnees.Add(ZoneSvgEstInclusSousTotaux, VueHelper.Serialiser(Filtres.EstInclusSousTotaux));
				// Each comment criterion is stored as a separate flag. With only SuspensResolus
				// and Importants in CriteresCommentaire, those two keys get true and the other
				// nine get false.
				e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolus, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolus)));
				e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolusClient, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusClient)));
				e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolusSuperviseur, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusSuperviseur)));
				e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolusARevoir, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusARevoir)));
				e.DictionnaireDonnees.Add(ZoneSvgSuspensResolus, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensResolus)));
				e.DictionnaireDonnees.Add(ZoneSvgSuspensTous, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensTous)));
				e.DictionnaireDonnees.Add(ZoneSvgImportants, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.Importants)));
				e.DictionnaireDonnees.Add(ZoneSvgNoteSynthese, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.NoteSynthese)));
				e.DictionnaireDonnees.Add(ZoneSvgReportables, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.Reportables)));
				e.DictionnaireDonnees.Add(ZoneSvgExcluDA, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.ExcluDA)));
				e.DictionnaireDonnees.Add(ZoneSvgNonQualifies, VueHelper.Serialiser(Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.NonQualifies)));
			}
			else
			{
				e.Br = new BusinessResult();
				VueModule.AjouterBrEnregistrementNonEffectue(e.Br);
			}
		}

		/// <summary>
		/// Rebuilds the four tab format states from the stored value. It then sets e.FormatState
		/// from FormatStateCourant and reapplies column visibility.
		/// </summary>
		private void VueModule_ConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
		{
			MainFormatState mainFormatState = VueHelper.ExtraireFormatState(e.ValeurSerialisee);
			// No stored state means a new view, so each of the four tabs gets a freshly created
			// state.
			if (mainFormatState == null)
			{
				// nouvelle vue
				CreerFormatStateOngletMontants();
				CreerFormatStateOngletVariations();
				CreerFormatStateOngletQuantites();
				CreerFormatStateOngletGestion();
			}
			else
			{
				// mettre a jour les format state existants
				_formatStateOngletMontants = CloneableManager.DeepCopy<MainFormatState>(mainFormatState);
				// Each tab starts from its own DeepCopy of the stored state rather than sharing
				// mainFormatState. It renames its own element to NomFormatStateComptes and passes
				// the other three tab names to SupprimerToutSauf. The four blocks differ only in
				// which name is renamed.
				VueHelper.RenommerElement(_formatStateOngletMontants, NomFormatStateComptesMontants, NomFormatStateComptes);
				VueHelper.SupprimerToutSauf(_formatStateOngletMontants, NomFormatStateComptesVariations);
				VueHelper.SupprimerToutSauf(_formatStateOngletMontants, NomFormatStateComptesQuantites);
				VueHelper.SupprimerToutSauf(_formatStateOngletMontants, NomFormatStateComptesGestion);

				_formatStateOngletVariations = CloneableManager.DeepCopy<MainFormatState>(mainFormatState);
				VueHelper.SupprimerToutSauf(_formatStateOngletVariations, NomFormatStateComptesMontants);
				VueHelper.RenommerElement(_formatStateOngletVariations, NomFormatStateComptesVariations, NomFormatStateComptes);
				VueHelper.SupprimerToutSauf(_formatStateOngletVariations, NomFormatStateComptesQuantites);
				VueHelper.SupprimerToutSauf(_formatStateOngletVariations, NomFormatStateComptesGestion);

				_formatStateOngletQuantites = CloneableManager.DeepCopy<MainFormatState>(mainFormatState);
				VueHelper.SupprimerToutSauf(_formatStateOngletQuantites, NomFormatStateComptesMontants);
				VueHelper.SupprimerToutSauf(_formatStateOngletQuantites, NomFormatStateComptesVariations);
				VueHelper.RenommerElement(_formatStateOngletQuantites, NomFormatStateComptesQuantites, NomFormatStateComptes);
				VueHelper.SupprimerToutSauf(_formatStateOngletQuantites, NomFormatStateComptesGestion);

				_formatStateOngletGestion = CloneableManager.DeepCopy<MainFormatState>(mainFormatState);
				VueHelper.SupprimerToutSauf(_formatStateOngletGestion, NomFormatStateComptesMontants);
				VueHelper.SupprimerToutSauf(_formatStateOngletGestion, NomFormatStateComptesVariations);
				VueHelper.SupprimerToutSauf(_formatStateOngletGestion, NomFormatStateComptesQuantites);
				VueHelper.RenommerElement(_formatStateOngletGestion, NomFormatStateComptesGestion, NomFormatStateComptes);
			}

			// Runs after both branches, so e.FormatState and column visibility are set for new and
			// existing views alike.
			e.FormatState = FormatStateCourant();
			AppliquerVisibiliteColonnes();
		}
		#endregion
	}
}
