/*
 * Drives a screen listing the accounting entries returned by IDoublonEcritureService for the
 * dossier in EntreeComptaUIContext, with commands to filter, reload, open an entry and save
 * exchange parameters. When a new item is created, the SetDefaultValues handler builds a default
 * filter with ValoriserFiltre and loads the list through ChargerDossierEcritureDoublon. That
 * loader fixes the end date, checks the date range, resolves ExerciceId, calls the service and
 * hands the entries to DoublonEcritureUIRules. The filter it used is stored on the item so the
 * reload command can repeat the same query. OnInitialized must run before the journal lookup or
 * the default values are used, because it attaches both handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Module whose current item is a DossierEcritureDoublonUI; each static ViewCommandProperty
	/// registers a command whose handlers reach this module through e.EntityView.
	/// </summary>
	public class DoublonEcritureModule : Lanlavik.Windows.Data.UIItemModule<DossierEcritureDoublonUI, DossierEcritureDoublonUIView>
	{
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> OuvrirVisionneuseEcritureCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("OuvrirVisionneuseEcritureCommand", OuvrirVisionneuseEcritureCommandProperty_Execute, OuvrirVisionneuseEcritureCommandProperty_CanExecute);
		public ViewCommand OuvrirVisionneuseEcritureCommand
		{
			get
			{
				return GetValue(OuvrirVisionneuseEcritureCommandProperty);
			}
		}
		static void OuvrirVisionneuseEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DoublonEcritureModule> e)
		{
			// Enabled only when an item exists and its list holds at least one entry; a selected
			// row is still needed, checked later in OuvrirVisionneuse.
			e.CanExecute = e.EntityView.CurrentItem != null && !e.EntityView.CurrentItem.ListeEcritureDoublonUI.IsNullOrEmpty();
		}
		static void OuvrirVisionneuseEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			e.EntityView.OuvrirVisionneuse();
		}
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> RechargerCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("RechargerCommand", RechargerCommandProperty_Execute);
		public ViewCommand RechargerCommand
		{
			get
			{
				return GetValue(RechargerCommandProperty);
			}
		}
		static void RechargerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			// Reloads with the filter stored on the entity, which is the last one actually queried
			// (see ChargerDossierEcritureDoublon), not the values being edited.
			e.EntityView.AfficherDossierEcritureDoublon(e.EntityView.CurrentItem.Entity.Filtre);
		}
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> AppliquerFiltreCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);
		public ViewCommand AppliquerFiltreCommand
		{
			get
			{
				return GetValue(AppliquerFiltreCommandProperty);
			}
		}
		static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			// Applies the edited, not yet committed filter values held in UpdatingEntity.
			e.EntityView.AfficherDossierEcritureDoublon(e.EntityView.CurrentItem.Filtre.UpdatingEntity);
		}
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> AnnulerFiltreCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("AnnulerFiltreCommand", AnnulerFiltreCommandProperty_Execute);
		public ViewCommand AnnulerFiltreCommand
		{
			get
			{
				return GetValue(AnnulerFiltreCommandProperty);
			}
		}
		static void AnnulerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			// Builds a fresh filter and fills its defaults; it is copied into the editable filter
			// only if those defaults load without blocking errors, and the list is not reloaded
			// until the filter is applied.
			FiltreDoublonEcriture filtre = new FiltreDoublonEcriture();
			if (e.EntityView.CheckBusinessResult(e.EntityView.ValoriserFiltre(filtre)))
			{
				e.EntityView.CurrentItem.Filtre.SetValues(filtre, false);
			}
		}
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> ConsulterNombreDoublonCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("ConsulterNombreDoublonCommand", ConsulterNombreDoublonCommandProperty_Execute);
		public ViewCommand ConsulterNombreDoublonCommand
		{
			get
			{
				return GetValue(ConsulterNombreDoublonCommandProperty);
			}
		}
		static void ConsulterNombreDoublonCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			// Opens the count dialog modally over this module, with only a Cancel button.
			UIFormProxy<NombreEcritureDoublonFormProxy>.Instance.ShowDialog(e.EntityView, DialogHostButton.Cancel);
		}
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> ReinitialiserNumeroVersionDestinataireCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("ReinitialiserNumeroVersionDestinataireCommand", ReinitialiserNumeroVersionDestinataireCommandProperty_Execute);
		public ViewCommand ReinitialiserNumeroVersionDestinataireCommand
		{
			get
			{
				return GetValue(ReinitialiserNumeroVersionDestinataireCommandProperty);
			}
		}
		static void ReinitialiserNumeroVersionDestinataireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			// Saves exchange parameters for the current dossier with only the reset flag set.
			ParametresEchangePrest parametres = new ParametresEchangePrest()
			{
				DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
				ReinitialiserVersionDestinataire = true	
			};
			e.EntityView.CheckBusinessResult(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametres));
		}
		public static readonly ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule> RenseignerNumeroVersionDestinataireCommandProperty = new ViewBase<ItemOfEntity<DossierEcritureDoublonUI>>.ViewCommandProperty<DoublonEcritureModule>("RenseignerNumeroVersionDestinataireCommand", RenseignerNumeroVersionDestinataireCommandProperty_Execute);
		public ViewCommand RenseignerNumeroVersionDestinataireCommand
		{
			get
			{
				return GetValue(RenseignerNumeroVersionDestinataireCommandProperty);
			}
		}
		static void RenseignerNumeroVersionDestinataireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DoublonEcritureModule> e)
		{
			// Records the version of the running assembly as the recipient version number for the
			// current dossier.
			ParametresEchangePrest parametres = new ParametresEchangePrest()
			{
				DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
				NumeroVersionDestinataire = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version
			};
			e.EntityView.CheckBusinessResult(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametres));
		}
		public DoublonEcritureModule() : base(UIModuleBaseOptions.NotNotifyEditing)
		{
		}
		public override void OnInitialized()
		{
			base.OnInitialized();
			// Lets the journal lookup on the filter's journal list restrict itself to the item's
			// dossier and exercise.
			JournalLookupModule.LookupEvents[FiltreDoublonEcritureView.ListeJournalIdProperty].Initialize += DoublonEcritureModule_Initialize;
			DossierEcritureDoublonUIView.DossierEcritureDoublonUIViewInstance.SetDefaultValues += DossierEcritureDoublonUIViewInstance_SetDefaultValues;
			Manager.Add();
		}
		void DossierEcritureDoublonUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DossierEcritureDoublonUI, DossierEcritureDoublonUIView> e)
		{
			// Builds the default filter and loads with it, merging both results so that a failure
			// of either is reported once by CheckBusinessResult.
			FiltreDoublonEcriture filtre = new FiltreDoublonEcriture();
			BusinessResult businessResult = new BusinessResult();
			businessResult.Merge(ValoriserFiltre(filtre));
			BusinessResult<DossierEcritureDoublonUI> dossierEcritureDoublon = ChargerDossierEcritureDoublon(filtre);
			businessResult.Merge(dossierEcritureDoublon);
			if (CheckBusinessResult(businessResult) && dossierEcritureDoublon.Value != null)
			{
				e.NewEntity.Code = dossierEcritureDoublon.Value.Code;
				e.NewEntity.DomaineId = dossierEcritureDoublon.Value.DomaineId;
				e.NewEntity.DossierId = dossierEcritureDoublon.Value.DossierId;
				e.NewEntity.Filtre = filtre;
				e.NewEntity.ListeEcritureDoublonUI = dossierEcritureDoublon.Value.ListeEcritureDoublonUI;
			}
			else
			{
				// On failure or a null value, the new item still gets an empty list, which keeps
				// the open-viewer command disabled.
				e.NewEntity.ListeEcritureDoublonUI = new List<EcritureDoublonUI>();
			}
		}
		void DoublonEcritureModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.Filtres.DossierId = CurrentItem.DossierId;
			// Resolves ExerciceId from the exercise dates being edited before passing it to the
			// lookup, so the journal list follows those dates.
			MiseAJourIdExercice(CurrentItem.Filtre.UpdatingEntity);
			e.Params.Filtres.ExerciceId = CurrentItem.Filtre.UpdatingEntity.ExerciceId;
		}
		public BusinessResult ValoriserFiltre(FiltreDoublonEcriture filtre)
		{
			// Sets the dossier, loads the default exercise, then resets the flags and journal list
			// to fixed defaults: not limited to one exercise, site and colla identifiers included,
			// no journal selected.
			filtre.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
			BusinessResult<Exercice> exerciceComplet = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(filtre.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
			filtre.EstFiltreSurUnSeulExercice = false;
			filtre.EstIdentifiantSiteDansFiltre = true;
			filtre.EstIdentifiantCollaDansFiltre = true;
			filtre.ListeJournalId = new List<Guid>();
			// Only the outcome of the exercise load is returned, so callers can tell whether the
			// defaults are usable.
			return exerciceComplet;
		}
		public void AfficherDossierEcritureDoublon(FiltreDoublonEcriture filtre)
		{
			BusinessResult<DossierEcritureDoublonUI> dossierEcritureDoublon = ChargerDossierEcritureDoublon(filtre);
			// Nothing is changed on the screen unless the load passes CheckBusinessResult and
			// reports success.
			if (CheckBusinessResult(dossierEcritureDoublon) && (dossierEcritureDoublon).IsSuccess)
			{
				if (dossierEcritureDoublon.Value != null)
				{
					// Overwrites the current item with the loaded object, including its list and
					// the filter used.
					CurrentItem.SetValues(dossierEcritureDoublon.Value, true);
				}
			}
		}
		public BusinessResult<DossierEcritureDoublonUI> ChargerDossierEcritureDoublon(FiltreDoublonEcriture filtre)
		{
			BusinessResult<DossierEcritureDoublonUI> result = new BusinessResult<DossierEcritureDoublonUI>();
			// The base object is filled from the context and set as Value at once, so a result
			// holding only date violations still carries a non-null value.
			DossierEcritureDoublonUI dossierEcritureDoublon = new DossierEcritureDoublonUI();
			dossierEcritureDoublon.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
			dossierEcritureDoublon.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
			dossierEcritureDoublon.Code = EntreeComptaUIContext.DefaultContext.CodeDossier;
			result.Value = dossierEcritureDoublon;
			BusinessResult<bool> viorlationDateResult = new BusinessResult<bool>();
			if (filtre.FiltreDateFin.HasValue)
			{
				// Changes the caller's filter in place; the adjusted end date is what is compared
				// below and sent to the service.
				filtre.FiltreDateFin = filtre.FiltreDateFin.Value.SetTimeToMax();
			}
			if (filtre.FiltreDateDebut.HasValue)
			{
				// The range is checked only when both bounds are present; a single bound is never
				// rejected here.
				if (filtre.FiltreDateFin.HasValue)
				{
					viorlationDateResult = DateExerciceRules.ControlerDateDebutInfDateFin(filtre.FiltreDateDebut.Value, filtre.FiltreDateFin.Value);
					result.Merge(viorlationDateResult);
				}
			}
			// ExerciceId is resolved before the violation test, so it is updated even when the
			// search is skipped.
			MiseAJourIdExercice(filtre);
			if (!result.HasViolations())
			{
				// The service is called only when the date check left no violations.
				BusinessResult<List<Ecriture>> businessResult = ServiceProviderHelper<IDoublonEcritureService>.Instance.DonnerListeDoublonEcritures(filtre);
				result.Merge(businessResult);
				if ((businessResult).IsSuccess && businessResult.Value != null)
				{
					// Replaces the whole result with the one built by the rules from the base
					// object and the returned entries.
					result = DoublonEcritureUIRules.RenseignerProprieteDossierEcritureDoublon(result.Value, businessResult.Value, this);
				}
				// Storing the filter lets the reload command repeat this exact query.
				result.Value.Filtre = filtre;
			}
			// With a date violation, Value is the bare object from the context, with no filter or
			// list set.
			return result;
		}
		private void OuvrirVisionneuse()
		{
			// Does nothing when no row of the list is selected.
			if (CurrentItem.ListeEcritureDoublonUI.CurrentItem != null)
			{
				// Opens the entry form for modification of the selected row, using that row's own
				// dossier and identifier.
				SaisieEcrituresFormManager.ShowModification(CurrentItem.ListeEcritureDoublonUI.CurrentItem.DossierId, CurrentItem.ListeEcritureDoublonUI.CurrentItem.Id, null, this);
			}
		}
		private void MiseAJourIdExercice(FiltreDoublonEcriture filtre)
		{
			// ExerciceId is changed only when both exercise dates are set; the lookup itself uses
			// only the start date, and a failed lookup leaves the previous ExerciceId in place.
			if (filtre.ExerciceDateDebut.HasValue)
			{
				if (filtre.ExerciceDateFin.HasValue)
				{
					BusinessResult<Exercice> exercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre.DossierId, filtre.ExerciceDateDebut.Value);
					if (CheckBusinessResult(exercice))
					{
						filtre.ExerciceId = exercice.Value.Id;
					}
				}
			}
		}
	}
}
