/*
 * Lists delivery reports grouped by packager and loads each selection's details only when it is
 * first needed. A refresh or a deletion rebuilds the whole list through an asynchronous load. It
 * first fetches the version definitions, then joins the delivery reports with their treatment
 * reports into one entry per packager. Selecting a packager, or a version inside it, starts
 * separate loads for report lines and version content. Each load has a guard that drops it if the
 * selection has moved on, and a pre-treatment/finished handler pair that raises and clears a busy
 * flag. Those flags are set through DispatchedAction, which must be assigned before any load
 * starts because it is invoked without a null check.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// List module whose entries pair a packager-level delivery report with the per-version reports
	/// under the same packager id.
	/// </summary>
	public class ListeRapportLivraisonModule : UIListModule<UIRapportLivraisonEtDetail, UIRapportLivraisonEtDetailView>
	{
		#region Propriété UIViewsPropriete

		/// <summary>
		/// Backing view properties for the three busy flags; each one is raised when its load
		/// starts and cleared when it finishes.
		/// </summary>
		public static readonly ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewValueProperty<ListeRapportLivraisonModule, Boolean> ChargementCurrentItemsProperty = new ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewValueProperty<ListeRapportLivraisonModule, Boolean>("ChargementCurrentItems");
		public static readonly ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewValueProperty<ListeRapportLivraisonModule, Boolean> ChargementLigneRapportLivraisonProperty = new ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewValueProperty<ListeRapportLivraisonModule, Boolean>("ChargementLigneRapportLivraison");
		public static readonly ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewValueProperty<ListeRapportLivraisonModule, Boolean> ChargementListeContenuVersionProperty = new ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewValueProperty<ListeRapportLivraisonModule, Boolean>("ChargementListeContenuVersion");

		#endregion

		#region UIViewProperties

		/// <summary>
		/// True while the full list is being rebuilt, between RenseignerCurrentItems_PreTreatment
		/// and RenseignerCurrentItems_Finished.
		/// </summary>
		public Boolean ChargementCurrentItems
		{
			get { return GetValue<Boolean>(ChargementCurrentItemsProperty); }
			set { SetValue<Boolean>(ChargementCurrentItemsProperty, value); }
		}

		/// <summary>
		/// True only when a packager is selected and it holds at least one version-level report;
		/// the DependOn paths are the values this result is read from.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.ListeRapportLivraison.Count")]
		public Boolean AccessibiliteContenuVersion
		{
			get
			{
				return (CurrentItems.CurrentItem != null)
					&& (CurrentItems.CurrentItem.ListeRapportLivraison != null)
					&& (CurrentItems.CurrentItem.ListeRapportLivraison.Count > 0);
			}
		}

		/// <summary>
		/// One flag shared by the packager-level and version-level line loads, so when both run at
		/// once the first one to finish clears it.
		/// </summary>
		public Boolean ChargementLigneRapportLivraison
		{
			get { return GetValue<Boolean>(ChargementLigneRapportLivraisonProperty); }
			set { SetValue<Boolean>(ChargementLigneRapportLivraisonProperty, value); }
		}

		public Boolean ChargementListeContenuVersion
		{
			get { return GetValue<Boolean>(ChargementListeContenuVersionProperty); }
			set { SetValue<Boolean>(ChargementListeContenuVersionProperty, value); }
		}

		#endregion

		#region UIViewCommands

		/// <summary>
		/// Delete command; the canexecute handler runs in two modes chosen by the command
		/// parameter.
		/// </summary>
		public static readonly ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewCommandProperty<ListeRapportLivraisonModule> SupprimerRapportCommandProperty = new ViewBase<ListOfEntities<UIRapportLivraisonEtDetail>>.ViewCommandProperty<ListeRapportLivraisonModule>("SupprimerRapportCommand", SupprimerRapportCommandProperty_Execute, SupprimerRapportCommandProperty_CanExecute);

		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand SupprimerRapportCommand
		{
			get { return GetValue<ViewCommand>(SupprimerRapportCommandProperty); }
		}

		/// <summary>
		/// Any non-blank string parameter selects the delete-all check, which needs at least one
		/// listed entry; without one, the selected entry must carry a packager-level report.
		/// </summary>
		private static void SupprimerRapportCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<ListeRapportLivraisonModule> e)
		{
			e.CanExecute = !String.IsNullOrWhiteSpace(e.Parameter as String)
						? (e.EntityView.CurrentItems.Count > 0)
						: ((e.EntityView.CurrentItems.CurrentItem != null)
						&& (e.EntityView.CurrentItems.CurrentItem.RapportLivraison != null));
		}

		private static void SupprimerRapportCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ListeRapportLivraisonModule> e)
		{
			// The confirmation message key is swapped for its "All" variant only when the
			// parameter is exactly "DeleteAll".
			String messageConfirmationSuppression = "ApplicationParametree.Administrer.MessageVersion.ConfirmSuppressionRapport";
			String deleteAllParametres = e.Parameter as String;
			if (String.Equals(deleteAllParametres, "DeleteAll"))
			{
				messageConfirmationSuppression = "ApplicationParametree.Administrer.MessageVersion.ConfirmSuppressionRapportAll";
			}

			if (DialogBox.Confirm(messageConfirmationSuppression) == MessageBoxResult.OK)
			{
                // In DeleteAll mode the service gets a null package id; otherwise it gets the
                // PackagerId of the selected entry's packager-level report.
                BusinessResult businessresultSuppression = ServiceProviderHelper<IRapportLivraisonService>.Instance.SupprimerRapportPourPackageId(String.Equals(deleteAllParametres, "DeleteAll") ? (Guid?)null : e.EntityView.CurrentItems.CurrentItem.RapportLivraison.PackagerId);

				// The list is reloaded and the completion message shown only if the service
				// reports success; on failure nothing is reloaded.
				if (e.EntityView.CheckBusinessResult(businessresultSuppression))
				{
					e.EntityView.LancerRenseignerCurrentItemsAsync();
					DialogBox.ShowMessage("ApplicationParametree.Administrer.MessageVersion.MessageFinSuppressionRapport", MessageBoxButton.OK);
				}
			}
		}

		#endregion

		#region Constructeur

		/// <summary>
		/// Wires the three triggers: a manager refresh reloads the list, and the two selection
		/// changes start detail loads.
		/// </summary>
		public ListeRapportLivraisonModule()
		{
			this.Manager.RefreshExecuted += Manager_RefreshExecuted;

			UIRapportLivraisonEtDetailView.ListeRapportLivraisonProperty.CurrentItemChange += ListeRapportLivraisonProperty_CurrentItemChange;
			CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
		}

		#endregion

		#region Evenement

		/// <summary>
		/// Selecting a version starts both of its detail loads; each load checks on its own whether
		/// it is still needed.
		/// </summary>
		private void ListeRapportLivraisonProperty_CurrentItemChange(Object sender, CurrentItemChangeEventArgs<UIRapportLivraisonVersionView> e)
		{
			if (e.NewCurrentItem != null)
			{
				this.LancerRenseignerLigneRapportLivraisonAsync(e.NewCurrentItem);
				this.LancerRenseignerListeContenuVersionAsync(e.NewCurrentItem);
			}
		}

		/// <summary>
		/// Selecting a packager loads only its report lines; version content is loaded when a
		/// version is selected.
		/// </summary>
		private void CurrentItemsProperty_CurrentItemChange(Object sender, CurrentItemChangeEventArgs<UIRapportLivraisonEtDetailView> e)
		{
			if (e.NewCurrentItem != null)
			{
				this.LancerRenseignerLigneRapportLivraisonPourPackageAsync(e.NewCurrentItem);
			}
		}

		#endregion

		#region Méthodes

		#region RacineRapportLivraison

		/// <summary>
		/// A manager refresh discards the current entries and rebuilds them from the services.
		/// </summary>
		private void Manager_RefreshExecuted(Object sender, ExecutedEventArgs e)
		{
			this.LancerRenseignerCurrentItemsAsync();
		}

		/// <summary>
		/// Runs a delegate on the caller-chosen context and is used for every busy-flag change
		/// except clearing ChargementListeContenuVersion. It must be set before the first load
		/// because it is invoked without a null check.
		/// </summary>
		public Action<System.Action> DispatchedAction { get; set; }

		/// <summary>
		/// Fetches the version definitions synchronously first, so each version report can later be
		/// matched to its definition. If that call fails, no load is created and the busy flag is
		/// never raised.
		/// </summary>
		public void LancerRenseignerCurrentItemsAsync()
		{
			BusinessResult<List<VersionParametrage>> brObtenirListe = this.InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription).ObtenirListeVersion();
			if (this.CheckBusinessResult(brObtenirListe))
			{
				ParamChargerListeRapport param = new ParamChargerListeRapport
				{
					DomaineId = ApplicationParametreeUIContext.DefaultContext.DomaineId,
					ListeVersion = brObtenirListe.Value
				};
				// The loader gets this module as its element and the domain plus versions as its
				// parameter, and runs RenseignerCurrentItems as the worker.
				ChargementAsynchrone<ListeRapportLivraisonModule, ParamChargerListeRapport, List<UIRapportLivraisonEtDetail>>
					chargement = new ChargementAsynchrone<ListeRapportLivraisonModule, ParamChargerListeRapport, List<UIRapportLivraisonEtDetail>>(this.RenseignerCurrentItems, this, param);
				chargement.PreTreatment += RenseignerCurrentItems_PreTreatment;
				chargement.Finished += RenseignerCurrentItems_Finished;
			}
		}

		/// <summary>
		/// Raises the list busy flag on the module that started the load.
		/// </summary>
		private void RenseignerCurrentItems_PreTreatment(Object sender, ElementEventArgs<ListeRapportLivraisonModule> e)
		{
			this.DispatchedAction(() => { e.Emetteur.ChargementCurrentItems = true; });
		}

		/// <summary>
		/// The entity list is replaced only when the result exists and passes CheckBusinessResult;
		/// the busy flag is cleared in every case.
		/// </summary>
		private void RenseignerCurrentItems_Finished(Object sender, FinishedEventArgs<BusinessResult<List<UIRapportLivraisonEtDetail>>, ListeRapportLivraisonModule.ParamChargerListeRapport, ListeRapportLivraisonModule> e)
		{
			if (e != null && e.Resultat != null && this.CheckBusinessResult(e.Resultat) && e.Resultat.Value != null)
			{
				e.Emetteur.CurrentEntities.LoadFrom(e.Resultat.Value);
				// Sorts by the treatment report's start date, newest first, using a property path
				// built by joining the two property names with a dot; the first entry is then made
				// current.
				e.Emetteur.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(UIRapportLivraisonEtDetailView.TreatmentReportProperty.Name + "." + TreatmentReportView.StartDateProperty.Name, System.ComponentModel.ListSortDirection.Descending));
				e.Emetteur.CurrentItems.MoveCurrentToFirst();
			}

			this.DispatchedAction(() => { e.Emetteur.ChargementCurrentItems = false; });
		}

		/// <summary>
		/// Builds one entry per packager id. It loads the delivery reports of the three report
		/// types, then all treatment reports of the same types for the domain, and joins the two.
		/// Any failure or an empty treatment report set leaves the returned list empty.
		/// </summary>
		private BusinessResult<List<UIRapportLivraisonEtDetail>> RenseignerCurrentItems(ListeRapportLivraisonModule livraison, ParamChargerListeRapport param)
		{
			BusinessResult<List<UIRapportLivraisonEtDetail>> brResult = new BusinessResult<List<UIRapportLivraisonEtDetail>> { Value = new List<UIRapportLivraisonEtDetail>() };

			TreatmentReportFilter filtre = new TreatmentReportFilter { DomainId = param.DomaineId };
			BusinessResult<List<RapportLivraison>> brObtenirListe = ServiceProviderHelper<IRapportLivraisonService>.Instance.ObtenirListeRapportLivraison(filtre.DomainId, new List<EnumTypeTraitement>{
				EnumTypeTraitement.RapportJournal,
				EnumTypeTraitement.RapportVersioningSecurise,
				EnumTypeTraitement.RapportVersioning});
			// Merging makes a failed report fetch show up in brResult, and that result then skips
			// every later step.
			brResult.Merge(brObtenirListe);

			if (brResult.IsSuccess == true)
			{
				// The filter holds the type codes as Int32 values, with the same three types as
				// the report fetch above.
				filtre.SetOfFiltersValues.Add(TreatmentReportProperty.TreatmentType, new List<Object> {(Int32)EnumTypeTraitement.RapportJournal, (Int32)EnumTypeTraitement.RapportVersioning, (Int32)EnumTypeTraitement.RapportVersioningSecurise});

				TreatmentReportResponse reponseRapportTraitement;
				// The using disposes the streamed response after deserialisation, whatever the
				// outcome.
				using (StreamResponse recuperationLigneRapport = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(new TreatmentReportParameters { TreatmentReportFilter = filtre }))
				{
					// This check is not merged into brResult, so a failed treatment-report load
					// still returns a successful result with an empty list.
					if (this.CheckBusinessResult(recuperationLigneRapport.Br))
					{
						reponseRapportTraitement = SerialisationHelperBrameRio.DeserialiserStream<TreatmentReportResponse>(recuperationLigneRapport.Stream);
						if (reponseRapportTraitement != null && !reponseRapportTraitement.TreatmentReports.IsNullOrEmpty())
						{
							// Each group is one packager. For example, reports A (no version id),
							// B (version V1) and C (version V2) that share a PackagerId give a
							// single entry with A as its packager-level report and B and C as its
							// version list.
							foreach (var itemRaportLivraison in brObtenirListe.Value.GroupBy(r => (Guid?)r.PackagerId))
							{
								// A report without a version id is taken as the packager-level
								// report of the group.
								var rapportPackager = itemRaportLivraison.FirstOrDefault(r => r.VersionParametrageId.IsNullOrEmpty());
								if (rapportPackager == null)
								{
									// When a group has only version reports, a copy of the first
									// one with its version id cleared stands in at packager level.
									// It keeps that report's TreatmentReportId, so it links to the
									// same treatment report.
									rapportPackager = Cloner(itemRaportLivraison.FirstOrDefault());
									rapportPackager.VersionParametrageId = null;
								}

								// DefinitionVersion and TreatmentReport are left null when no
								// match is found. A null DefinitionVersion later stops that
								// version's content load.
								UIRapportLivraisonEtDetail item = new UIRapportLivraisonEtDetail
								{
									RapportLivraison = rapportPackager,
									ListeRapportLivraison = itemRaportLivraison.Where(r => !r.VersionParametrageId.IsNullOrEmpty()).Select(rapportVersion => new UIRapportLivraisonVersion
									{
										DefinitionVersion = param.ListeVersion.FirstOrDefault(v => v.Id.IsEqual(rapportVersion.VersionParametrageId.Value)),
										TreatmentReport = reponseRapportTraitement.TreatmentReports.FirstOrDefault(t => rapportVersion.TreatmentReportId.IsEqual(t.Id)),
										RapportLivraison = rapportVersion,
										LigneRapportLivraison = null,	//Gestion du chargement à la demande.
										ListeContenuVersion = null,	//Gestion du chargement à la demande.
									}).ToList(),
									TreatmentReport = reponseRapportTraitement.TreatmentReports.FirstOrDefault(t => rapportPackager.TreatmentReportId.IsEqual(t.Id))
								};

								brResult.Value.Add(item);
							}
						}
					}
				}
			}

			return (brResult);
		}

		/// <summary>
		/// Copies only the five listed properties into a new instance so the caller can clear the
		/// version id without changing the grouped original; a null input returns null.
		/// </summary>
		private static RapportLivraison Cloner(RapportLivraison rapport)
		{
			if (rapport == null)
			{
				return (null);
			}

			return new RapportLivraison
			{
				PackagerId = rapport.PackagerId,
				TreatmentReportDomainId = rapport.TreatmentReportDomainId,
				TreatmentReportId = rapport.TreatmentReportId,
				TreatmentReportTreatmentType = rapport.TreatmentReportTreatmentType,
				VersionParametrageId = rapport.VersionParametrageId
			};
		}

		#endregion

		#region RapportLivraisonLigne

		/// <summary>
		/// A null line list means "not yet loaded". A failed load stores an empty list, so that
		/// version is not loaded again until the list is rebuilt.
		/// </summary>
		private void LancerRenseignerLigneRapportLivraisonAsync(UIRapportLivraisonVersionView rapportLivraison)
		{
			if (rapportLivraison.LigneRapportLivraison == null)
			{
				ParamChargerLigneRapportLivraison param = new ParamChargerLigneRapportLivraison
				{
					DomaineId = ApplicationParametreeUIContext.DefaultContext.DomaineId,
					TreatmentReportId = rapportLivraison.RapportLivraison.TreatmentReportId
				};
				ChargementAsynchrone<UIRapportLivraisonVersionView, ParamChargerLigneRapportLivraison> chargement = new ChargementAsynchrone<UIRapportLivraisonVersionView, ParamChargerLigneRapportLivraison>(this.RenseignerLigneRapportLivraison, rapportLivraison, param, 500);
				chargement.CanDoWork += RenseignerLigneRapportLivraison_CanDoWork;
				chargement.PreTreatment += RenseignerLigneRapportLivraison_PreTreatment;
				chargement.Finished += RenseignerLigneRapportLivraison_Finished;
			}
		}

		/// <summary>
		/// Drops the load when the user has moved to another version, or another packager, before
		/// the work starts.
		/// </summary>
		private void RenseignerLigneRapportLivraison_CanDoWork(Object sender, CanDoWorkEventArgs<UIRapportLivraisonVersionView> e)
		{
			e.CanDoWork = (this.CurrentItems.CurrentItem != null)
				&& (e.Emetteur == this.CurrentItems.CurrentItem.ListeRapportLivraison.CurrentItem);
		}

		private void RenseignerLigneRapportLivraison_PreTreatment(Object sender, ElementEventArgs<UIRapportLivraisonVersionView> e)
		{
			this.DispatchedAction(() => { this.ChargementLigneRapportLivraison = true; });
		}

		/// <summary>
		/// Refreshes the version view so its lines show up. An InvalidOperationException from that
		/// refresh is traced and does not stop the busy flag from being cleared.
		/// </summary>
		private void RenseignerLigneRapportLivraison_Finished(Object sender, FinishedEventArgs<BusinessResult<UIRapportLivraisonVersionView>, ParamChargerLigneRapportLivraison, UIRapportLivraisonVersionView> e)
		{
			try
			{
				if(e.Resultat != null && this.CheckBusinessResult(e.Resultat) && e.Resultat.Value != null)
				{
					e.Resultat.Value.Refresh();
				}
			}
            catch (InvalidOperationException exOpe)
            {
                Trace.Write(exOpe, Environment.StackTrace);
            }

			this.DispatchedAction(() => { this.ChargementLigneRapportLivraison = false; });
		}

		/// <summary>
		/// Worker for a version's lines. It writes the fetched lines, or an empty list on failure,
		/// into the entity and returns the view with any errors merged in, for the Finished handler
		/// to check.
		/// </summary>
		private BusinessResult<UIRapportLivraisonVersionView> RenseignerLigneRapportLivraison(UIRapportLivraisonVersionView livraison, ParamChargerLigneRapportLivraison param)
		{
			BusinessResult<UIRapportLivraisonVersionView> brResult = new BusinessResult<UIRapportLivraisonVersionView> { Value = livraison };
			IRapportStreamingService service = ServiceProviderHelper<IRapportStreamingService>.Instance;
			try
			{
				using (StreamResponse serviceResult = service.ObtenirListeLigneDeRapport(new ParametreObtenirLigneRapport
				{
					DomaineId = param.DomaineId,
					ReportId = param.TreatmentReportId
				}))
				{
					// The stream result is turned into a typed BusinessResult, and its errors are
					// merged so that IsSuccess covers the service call.
					BusinessResult<List<LigneDeRapport>> braa = serviceResult.ToBusinessResult<List<LigneDeRapport>>();
                    brResult.Merge(braa);
					if (brResult.IsSuccess)
					{
						livraison.Entity.LigneRapportLivraison = braa.Value;
					}
					else
					{
						livraison.Entity.LigneRapportLivraison = new List<LigneDeRapport>();
					}

					return brResult;
				}
			}
			finally
			{
				// The streaming service is released in finally, so it is freed even when the call
				// or deserialisation throws.
				service.LibererServiceStreaming();
			}
		}

		/// <summary>
		/// Parameters for a line load; the list load reuses DomaineId through the derived class and
		/// leaves TreatmentReportId at its default.
		/// </summary>
		private class ParamChargerLigneRapportLivraison
		{
			public Int32 DomaineId { get; set; }
			public Guid TreatmentReportId { get; set; }
		}

		/// <summary>
		/// Adds the version definitions that RenseignerCurrentItems matches against each report's
		/// VersionParametrageId.
		/// </summary>
		private class ParamChargerListeRapport : ParamChargerLigneRapportLivraison
		{
			public List<VersionParametrage> ListeVersion { get; set; }
		}

		#region RapportLivraisonLigneSuitePackageId

		private void LancerRenseignerLigneRapportLivraisonPourPackageAsync(UIRapportLivraisonEtDetailView rapportLivraison)
		{
			if (rapportLivraison.LigneRapportLivraison == null)
			{
				ParamChargerLigneRapportLivraison param = new ParamChargerLigneRapportLivraison
				{
					DomaineId = ApplicationParametreeUIContext.DefaultContext.DomaineId,
					TreatmentReportId = rapportLivraison.RapportLivraison.TreatmentReportId
				};
				ChargementAsynchrone<UIRapportLivraisonEtDetailView, ParamChargerLigneRapportLivraison> chargement = new ChargementAsynchrone<UIRapportLivraisonEtDetailView, ParamChargerLigneRapportLivraison>(this.RenseignerLigneRapportLivraison, rapportLivraison, param, 500);
				chargement.CanDoWork += RenseignerLigneRapportLivraison_CanDoWork;
				chargement.PreTreatment += RenseignerLigneRapportLivraison_PreTreatment;
				chargement.Finished += RenseignerLigneRapportLivraison_Finished;
			}
		}

		/// <summary>
		/// The packager load only needs that entry to still be the current one; its version
		/// selection does not matter.
		/// </summary>
		private void RenseignerLigneRapportLivraison_CanDoWork(Object sender, CanDoWorkEventArgs<UIRapportLivraisonEtDetailView> e)
		{
			e.CanDoWork = (e.Emetteur == this.CurrentItems.CurrentItem);
		}

		private void RenseignerLigneRapportLivraison_PreTreatment(Object sender, ElementEventArgs<UIRapportLivraisonEtDetailView> e)
		{
			this.DispatchedAction(() => { this.ChargementLigneRapportLivraison = true; });
		}

		/// <summary>
		/// Same handling as the version-level Finished handler: refresh, trace an
		/// InvalidOperationException, then clear the shared line flag.
		/// </summary>
		private void RenseignerLigneRapportLivraison_Finished(Object sender, FinishedEventArgs<BusinessResult<UIRapportLivraisonEtDetailView>, ParamChargerLigneRapportLivraison, UIRapportLivraisonEtDetailView> e)
		{
            try
            {
                if (e.Resultat != null && this.CheckBusinessResult(e.Resultat) && e.Resultat.Value != null)
                {
                    e.Resultat.Value.Refresh();
                }
            }
            catch (InvalidOperationException exOpe)
            {
                Trace.Write(exOpe, Environment.StackTrace);
            }

			this.DispatchedAction(() => { this.ChargementLigneRapportLivraison = false; });
		}

		/// <summary>
		/// Same steps as the version overload, but it stores the lines on the packager entry's
		/// entity.
		/// </summary>
		private BusinessResult<UIRapportLivraisonEtDetailView> RenseignerLigneRapportLivraison(UIRapportLivraisonEtDetailView livraison, ParamChargerLigneRapportLivraison param)
		{
			BusinessResult<UIRapportLivraisonEtDetailView> brResult = new BusinessResult<UIRapportLivraisonEtDetailView> { Value = livraison };
			IRapportStreamingService service = ServiceProviderHelper<IRapportStreamingService>.Instance;
			try
			{
				using (StreamResponse serviceResult = service.ObtenirListeLigneDeRapport(new ParametreObtenirLigneRapport
				{
					DomaineId = param.DomaineId,
					ReportId = param.TreatmentReportId
				}))
				{
					BusinessResult<List<LigneDeRapport>> braa = serviceResult.ToBusinessResult<List<LigneDeRapport>>();
					brResult.Merge(braa);
					if (brResult.IsSuccess)
					{
						livraison.Entity.LigneRapportLivraison = braa.Value;
					}
					else
					{
						livraison.Entity.LigneRapportLivraison = new List<LigneDeRapport>();
					}

					return brResult;
				}
			}
			finally
			{
				service.LibererServiceStreaming();
			}
		}

		#endregion

		#endregion

		#region RapportLivraisonContenuVersion

		/// <summary>
		/// Loads only when the content has not been fetched and a version definition was matched;
		/// without a definition no load is created at all.
		/// </summary>
		private void LancerRenseignerListeContenuVersionAsync(UIRapportLivraisonVersionView rapportLivraison)
		{
			if (rapportLivraison.ListeContenuVersion == null && rapportLivraison.DefinitionVersion != null)
			{
				// Uses the active perimeter and the authorised perimeter list from the shared UI
				// context, not the domain id used by the other loads.
				ParamChargerListeContenuVersionnable param = new ParamChargerListeContenuVersionnable
				{
					PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
					ListePerimetreAutoriseId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise
				};
				ChargementAsynchrone<UIRapportLivraisonVersionView, ParamChargerListeContenuVersionnable> chargement = new ChargementAsynchrone<UIRapportLivraisonVersionView, ParamChargerListeContenuVersionnable>(this.RenseignerListeContenuVersion, rapportLivraison, param, 500);
				chargement.CanDoWork += RenseignerListeContenuVersion_CanDoWork;
				chargement.PreTreatment += RenseignerListeContenuVersion_PreTreatment;
				chargement.Finished += RenseignerListeContenuVersion_Finished;
			}
		}

		/// <summary>
		/// Same staleness rule as the line load: the version must still be current within the
		/// current packager.
		/// </summary>
		private void RenseignerListeContenuVersion_CanDoWork(Object sender, CanDoWorkEventArgs<UIRapportLivraisonVersionView> e)
		{
			e.CanDoWork = (this.CurrentItems.CurrentItem != null)
				&& (e.Emetteur == this.CurrentItems.CurrentItem.ListeRapportLivraison.CurrentItem);
		}

		private void RenseignerListeContenuVersion_PreTreatment(Object sender, ElementEventArgs<UIRapportLivraisonVersionView> e)
		{
			this.DispatchedAction(() => { this.ChargementListeContenuVersion = true; });
		}

        /// <summary>
        /// Refreshes the version view, then clears the content flag through
        /// TerminerChargementListeContenuVersion directly instead of through DispatchedAction.
        /// </summary>
        private void RenseignerListeContenuVersion_Finished(Object sender, FinishedEventArgs<BusinessResult<UIRapportLivraisonVersionView>, ParamChargerListeContenuVersionnable, UIRapportLivraisonVersionView> e)
        {
            try
            {
                if (e.Resultat != null && CheckBusinessResult(e.Resultat) && e.Resultat.Value != null)
                {
                    e.Resultat.Value.Refresh();
                }
            }
            catch (InvalidOperationException exOpe)
            {
                Trace.Write(exOpe, Environment.StackTrace);
            }

            this.TerminerChargementListeContenuVersion();
        }

		/// <summary>
		/// Checks DefinitionVersion again inside the worker; when it is null, the view comes back
		/// as a success with its content left unchanged.
		/// </summary>
		private BusinessResult<UIRapportLivraisonVersionView> RenseignerListeContenuVersion(UIRapportLivraisonVersionView livraison, ParamChargerListeContenuVersionnable param)
		{
			BusinessResult<UIRapportLivraisonVersionView> brResult = new BusinessResult<UIRapportLivraisonVersionView> { Value = livraison };
			if (livraison.Entity.DefinitionVersion != null)
			{
				IVersionParametrageStreamingService service = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
				try
				{
					using (StreamResponse serviceResult = service.ObtenirListeElementContenuVersion(new ParametreObtenirContenuVersion
					{
						VersionId = livraison.Entity.DefinitionVersion.Id,
						PerimetreVersionId = param.PerimetreId,
						ListePerimetreId = param.ListePerimetreAutoriseId
					}))
					{
						// On failure an empty list is stored, so the null check in
						// LancerRenseignerListeContenuVersionAsync stops further attempts for this
						// version.
						BusinessResult<List<VersionElement>> brResultElement = serviceResult.ToBusinessResult<List<VersionElement>>();
						brResult.Merge(brResultElement);
						if (brResult.IsSuccess)
						{
							livraison.Entity.ListeContenuVersion = brResultElement.Value;
						}
						else
						{
							livraison.Entity.ListeContenuVersion = new List<VersionElement>();
						}
					}
				}
				finally
				{
					// Released in finally, so the streaming service is freed even if the content
					// call throws.
					service.LibererServiceStreaming();
				}
			}

			return brResult;
		}

		#region ListePackageElement

		/// <summary>
		/// Cache filled on first read. A failed fetch leaves it null, so the next read calls the
		/// data provider again.
		/// </summary>
		private List<PackageElement> _listePackageElement;
		private List<PackageElement> ListePackageElement
		{
			get
			{
				if (_listePackageElement == null)
				{
					BusinessResult<List<PackageElement>> brElement = this.InstanceFor<PackageElementDataProvider>(PackageElementDataProvider.DataProviderDescription).ObtenirListePackageElement();
					if (this.CheckBusinessResult(brElement))
					{
						_listePackageElement = brElement.Value;
                    }
                }

                return _listePackageElement;
            }
        }
        #endregion

        /// <summary>
        /// Clears the content busy flag; it is called from the Finished handler without going
        /// through DispatchedAction.
        /// </summary>
        private void TerminerChargementListeContenuVersion()
        {
            ChargementListeContenuVersion = false;
        }

		#endregion

		#endregion
	}
}
