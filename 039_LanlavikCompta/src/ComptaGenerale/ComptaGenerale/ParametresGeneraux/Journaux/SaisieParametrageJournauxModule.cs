/*
 * Loads, edits and saves the journal settings of the current dossier and exercise in a list
 * screen. Manager_LoadExecuted resolves the exercise, reads the period and the journal
 * parametrage, and fills one ParamJournalUI row per journal with its entry and movement
 * statistics, plus totals held on the module. Property Changing handlers check row edits,
 * deletions are screened before they happen, and Manager_SaveExecuted sends added, modified and
 * deleted journals in one EnregistrerJournal call, optionally also deleting them in the following
 * exercise. State is shared through ExerciceCourantId, the balance-recalculation flag and the
 * static list of codes pending deletion.
 */
using System;
using Lanlavik.Windows;
using System.Globalization;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{

	using Lanlavik;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;

	public class SaisieParametrageJournauxModule : UIListModule<ParamJournalUI, ParamJournalUIView>
	{
		/// <summary>
		/// Read from the UI context when the instance is built, then read again in OnInitialized,
		/// so handlers that run after initialisation see the refreshed value.
		/// </summary>
		private Guid DossierCourantId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
		/// <summary>
		/// Set in OnInitialized from the dossier context; if it is still empty when loading or
		/// saving, it is filled with the first open exercise of the dossier before any other call
		/// uses it.
		/// </summary>
		private Guid ExerciceCourantId;
		private bool EstLieDossierEtalon;
		/// <summary>
		/// Set to true only when the user accepts the confirmation in TypeJournalProperty_Changing,
		/// and cleared once the balances have been recalculated after a successful save.
		/// </summary>
		private bool estDemandeRecalculBalance;

        #region Providers

        /// <summary>
        /// Resolved through InstanceFor on every access rather than cached in a field.
        /// </summary>
        private PeriodeDataProvider PeriodeDataProvider
        {
            get { return this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
        }

        #endregion

        #region Properties

/// <summary>
/// Gets the value of the <see cref="NombreEcrituresTotal"/> property.
/// </summary>
public static readonly ViewBase<ListOfEntities<ParamJournalUI>>
	.ViewValueProperty<SaisieParametrageJournauxModule, int> NombreEcrituresTotalProperty =
		new ViewBase<ListOfEntities<ParamJournalUI>>
		.ViewValueProperty<SaisieParametrageJournauxModule, int>("NombreEcrituresTotal");

/// <summary>
/// Gets the value of the <see cref="NombreMouvementsTotal"/> property.
/// </summary>
public static readonly ViewBase<ListOfEntities<ParamJournalUI>>
	.ViewValueProperty<SaisieParametrageJournauxModule, int> NombreMouvementsTotalProperty =
		new ViewBase<ListOfEntities<ParamJournalUI>>
		.ViewValueProperty<SaisieParametrageJournauxModule, int>("NombreMouvementsTotal");

/// <summary>
/// Gets the value of the <see cref="DernierNumeroPieceCommun"/> property.
/// </summary>
public static readonly ViewBase<ListOfEntities<ParamJournalUI>>
	.ViewValueProperty<SaisieParametrageJournauxModule, string> DernierNumeroPieceCommunProperty =
		new ViewBase<ListOfEntities<ParamJournalUI>>
		.ViewValueProperty<SaisieParametrageJournauxModule, string>("DernierNumeroPieceCommun");

/// <summary>
/// Gets the value of the <see cref="ModifierDernierNumPieceCommunCommand"/> property.
/// </summary>
public static readonly ViewBase<ListOfEntities<ParamJournalUI>>
	.ViewCommandProperty<SaisieParametrageJournauxModule> ModifierDernierNumPieceCommunCommandProperty =
		new ViewBase<ListOfEntities<ParamJournalUI>>
		.ViewCommandProperty<SaisieParametrageJournauxModule>(
		    "ModifierDernierNumPieceCommunCommand",
		    ModifierDernierNumPieceCommunCommandProperty_Execute);

/// <summary>
/// Opens the entry dialog and writes the returned piece number to the module's view property only
/// when the user confirms with OK; any other result leaves DernierNumeroPieceCommun unchanged.
/// Nothing in this handler saves the value.
/// </summary>
private static void ModifierDernierNumPieceCommunCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageJournauxModule> e)
{
	string dernierNumeroPiece;
	var userResult = UIFormProxy<SaisieDernierNumeroPieceFormProxy>.Instance.OuvrirSaisieDernierNumeroPiece(out dernierNumeroPiece);
	if (userResult == Windows.DialogResult.OK)
	{
		// On met à jour la vue
		e.EntityView.DernierNumeroPieceCommun = dernierNumeroPiece;
	}
}

/// <summary>
/// Gets the number of ecritures total.
/// </summary>
public int NombreEcrituresTotal
{
	get { return GetValue(NombreEcrituresTotalProperty); }
	set { SetValue(NombreEcrituresTotalProperty, value); }
}

/// <summary>
/// Gets the number of mouvements total.
/// </summary>
public int NombreMouvementsTotal
{
	get { return GetValue(NombreMouvementsTotalProperty); }
	set { SetValue(NombreMouvementsTotalProperty, value); }
}

/// <summary>
/// Gets le dernier numero de piece commun.
/// </summary>
public string DernierNumeroPieceCommun
{
	get { return GetValue(DernierNumeroPieceCommunProperty); }
	set { SetValue(DernierNumeroPieceCommunProperty, value); }
}

/// <summary>
/// Gets the ModifierDernierNumPieceCommunCommand command.
/// </summary>
public ViewCommand ModifierDernierNumPieceCommunCommand
{
	get { return GetValue(ModifierDernierNumPieceCommunCommandProperty); }
}



/// <summary>
/// The rule from JournalRules decides only when the current dossier loads successfully, is not null
/// and is not EstEtalon. If that dossier loads but its period does not, ReadOnly is returned. If
/// the dossier is EstEtalon, is null or fails to load, Update is returned.
/// </summary>
public Lanlavik.Rights.RightType DroitModificationParametrageJournaux
{
	get
	{
		// Only available if we are not in the template-based dossier
		BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> dossierResult = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(DossierCourantId);
		if (CheckBusinessResult(dossierResult) && dossierResult.Value != null && !dossierResult.Value.EstEtalon)
		{
			// The period is looked up with the context's DossierId and the module's
			// ExerciceCourantId, the same pair used by the load and save handlers.
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> periodeResult = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceCourantId);
			if (CheckBusinessResult(periodeResult))
			{
				return JournalRules.DroitModificationParametrageJournaux(periodeResult.Value);
			}
			return RightType.ReadOnly;
		}
		return RightType.Update;
	}
}

/// <summary>
/// Mirrors the right above: ReadOnly there gives Update here, and Update (or any other value) gives
/// ReadOnly. The navigator is therefore editable exactly when the journal settings are not.
/// </summary>
public Lanlavik.Rights.RightType DroitNavigateurPourExerciceClos
{
	get
	{
		if (DroitModificationParametrageJournaux == RightType.ReadOnly)
			return RightType.Update;
		else
			return RightType.ReadOnly;
	}
}

/// <summary>
/// Builds the window title by inserting the default exercise's alphabetic code into the localised
/// format string, using the current UI culture.
/// </summary>
public string LibelleTitre
{
	get { return String.Format(CultureInfo.CurrentUICulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.FormTitle"), InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut); }
}

#endregion

        #region Initialisation

		/// <summary>
		/// Runs after the base initialisation, so the dossier context resolved through InstanceFor
		/// is available; all four state fields are reset here, which also clears any pending
		/// recalculation request.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();
			ExerciceCourantId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
			DossierCourantId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
			EstLieDossierEtalon = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonJournauxActifPres;
			estDemandeRecalculBalance = false;
		}

		/// <summary>
		/// Subscribes once for the whole type, since a static constructor runs a single time, so
		/// every module instance shares this default-values handler.
		/// </summary>
		static SaisieParametrageJournauxModule()
		{
			ParamJournalUIView.ParamJournalUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamJournalUI, ParamJournalUIView>>(ParamJournalUIViewInstance_SetDefaultValues);
		}

		/// <summary>
		/// Wires the load and save pipeline, the delete and cancel messages, both lookup filters
		/// and the property checks; each handler below relies on this wiring rather than being
		/// called directly.
		/// </summary>
		public SaisieParametrageJournauxModule()
        {
			this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
			this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
			CurrentItemsProperty.DeleteRequestMessage += new EventHandler<Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux.ParamJournalUIView>>(CurrentItemsProperty_DeleteRequestMessage);
			CurrentItemsProperty.PreviewDeleteItems += new EventHandler<Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux.ParamJournalUIView>>(CurrentItemsProperty_PreviewDeleteItems);
			CurrentItemsProperty.CancelRequestMessage += new EventHandler<Windows.Data.PropertyDescription.CancelRequestMessageEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux.ParamJournalUIView>>(CurrentItemsProperty_CancelRequestMessage);
			// The two Initialize subscriptions resolve to different overloads of
			// SaisieParametrageJournauxModule_Initialize through the lookup parameter type:
			// CompteLookupParams for the counterpart account, JournalLookupParams for the journal
			// code.
			CompteLookupModule.LookupEvents[ParamJournalUIView.CompteContrepartieIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(SaisieParametrageJournauxModule_Initialize);
			JournalIntervalleLookupModule.LookupEvents[ParamJournalUIView.CodeProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(SaisieParametrageJournauxModule_Initialize);
			ParamJournalUIView.CodeProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, string>>(CodeProperty_Changing);
			ParamJournalUIView.CodeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamJournalUI, ParamJournalUIView, string>>(CodeProperty_Changed);
			ParamJournalUIView.TypeJournalProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, TypeJournal>>(TypeJournalProperty_Changing);
		}




/// <summary>
/// Every new row starts with its label editable; CodeProperty_Changed and FinDeSauvegarde later
/// narrow this right from the period once a journal is matched or saved.
/// </summary>
private static void ParamJournalUIViewInstance_SetDefaultValues(object sender,
	EntityInstancePropertySetDefaultValuesEventArgs<ParamJournalUI, ParamJournalUIView> e)
{
	e.NewEntity.DroitModificationLibelle = RightType.Update;
}


		/// <summary>
		/// Méthode d'annulation de l'édition des journaux.
		/// </summary>
		protected override void CancelEditInternal()
		{
			// Collects rows created during this edit whose code matches a JournalEtalon, because
			// such journals are written to the service as soon as they are picked and must be
			// removed again when the edit is cancelled.
			List<ParamJournalUI> journauxPossiblementSupprimes = new List<ParamJournalUI>();
			// Copies AddedEntities into a new list so the row still being added can be appended
			// without touching the module's own collection.
			List<ParamJournalUI> entitesCreees = new List<ParamJournalUI>(AddedEntities);
			if (!CurrentItems.IsNullOrEmpty())
			{
				if (CurrentItems.CurrentItem != null)
				{
					// A row that is still being typed is not yet part of AddedEntities, so its
					// UpdatingEntity is added by hand to cover it.
					if (CurrentItems.CurrentItem.IsAdded || CurrentItems.CurrentItem.IsAdding)
					{
						entitesCreees.Add(CurrentItems.CurrentItem.UpdatingEntity);
					}
				}
			}

			// Vérification des éventuels journaux à supprimer
			BusinessResult<JournalEtalon> journalResult = new BusinessResult<JournalEtalon>();
			// Each lookup result is merged into one accumulator, and the test that follows reads
			// that accumulator; errors are shown together by the single CheckBusinessResult after
			// the loop.
			foreach (ParamJournalUI journal in entitesCreees)
			{
				journalResult.Merge(InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirJournalEtalon(DossierCourantId, journal.Code));
				if (journalResult.IsSuccess && journalResult.Value != null)
				{
					journauxPossiblementSupprimes.Add(journal);
				}
			}
			CheckBusinessResult(journalResult);

			if (journauxPossiblementSupprimes.Count > 0)
			{
				Guid exerciceCourantId = ExerciceCourantId;
				// Converts the rows into Journal objects for the current dossier and exercise and
				// keeps only their ids, since EnregistrerJournal takes deletions as a list of
				// Guid.
				List<Guid> listeJournauxSupprimes = JournalUIRules.ObtenirListeJournauxAPartirDeParamJournalUI(journauxPossiblementSupprimes, DossierCourantId, exerciceCourantId).Select(x => x.Id).ToList();
				// Empty add and modify lists and null for the next-exercise arguments turn this
				// save into a pure deletion of the collected journals in the current exercise.
				BusinessResult journauxNonCrees = ServiceProviderHelper<IJournalService>.Instance.EnregistrerJournal(new List<Journal>(), new List<Journal>(), listeJournauxSupprimes, null, DossierCourantId, exerciceCourantId, null);
				CheckBusinessResult(journauxNonCrees);
				if (journauxNonCrees.IsSuccess)
				{
					// Invalidated only on success, so later reads through JournalDataProvider do
					// not return the removed journals from its cache.
					InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache();
				}
			}

			// Runs after the cleanup so the base cancel discards the rows only once their stored
			// counterparts have been handled.
			base.CancelEditInternal();
        }

		/// <summary>
		/// Méthode de suppression d'un journal.
		/// </summary>
		private void CurrentItemsProperty_PreviewDeleteItems(object sender, Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux.ParamJournalUIView> e)
		{
			// Only the first selected row is checked for movements and against the service; the
			// loop further down walks all selected rows.
			ParamJournalUIView journal = e.DeleteItems.First();
			// Vérification que le journal ne contient pas d'écritures
			if (!JournalRules.EstJournalSupprimable(journal.Entity.NombreMouvements))
			{
				DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageSuppressionImpossible", journal.Code, journal.Entity.NombreMouvements);
				e.Handled = true;
			}
			else if (!CheckBusinessResult(ServiceProviderHelper<IJournalService>.Instance.EstSupprimableJournal(DossierCourantId, journal.JournalId)))
			{
				e.Handled = true;
			}

			// Le journal n'existe pas en base on ne peut pas le prendre en compte lors de la suppression de journaux
			BusinessResult<JournalEtalon> journalResult = new BusinessResult<JournalEtalon>();
			// Rows added during this edit that match a JournalEtalon already exist on the service
			// side, so they are deleted there right away. This loop runs whether or not the checks
			// above set Handled.
			foreach (ParamJournalUIView journalASupprimer in e.DeleteItems)
			{
				if (journalASupprimer.IsAdding || journalASupprimer.IsAdded)
				{
					string codeJournal = journalASupprimer.UpdatingEntity.Code;
					journalResult.Merge(journalASupprimer.Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirJournalEtalon(DossierCourantId, codeJournal));
					if (journalResult.IsSuccess && journalResult.Value != null)
					{
						// Removes only this row's JournalId in the current exercise, with no
						// additions, modifications or next-exercise deletions.
						BusinessResult journalNonCree = ServiceProviderHelper<IJournalService>.Instance.EnregistrerJournal(new List<Journal>(), new List<Journal>(), new List<Guid> { journalASupprimer.JournalId }, null, DossierCourantId, ExerciceCourantId, null);
						CheckBusinessResult(journalNonCree);
						if (journalNonCree.IsSuccess)
						{
							InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache();
						}
					}
				}
			}

			// Reports every lookup error merged in the loop at once, after all rows have been
			// processed.
			CheckBusinessResult(journalResult);
		}

		/// <summary>
		/// Méthode vérifiant le code du journal.
		/// </summary>
		private void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, string> e)
		{
			// Vérification unicité du code journal
			e.BusinessResult.Merge(JournalRules.ControlerCodeJournalUnique(e.ProposedValue, CurrentItems.Select(x => x.Code)));
		}
        
		/// <summary>
		/// Méthode vérifiant le code du journal.
		/// </summary>
		private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamJournalUI, ParamJournalUIView, string> e)
		{
			// Looks up an existing journal with the newly entered code in the current exercise; if
			// one is found, its values replace the row's values while the row keeps its own Key,
			// so the list entry stays the same item.
			BusinessResult<Journal> journalResult = e.EntityView.Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(EntreeComptaUIContext.DefaultContext.IdEntreprise, ExerciceCourantId, e.CurrentValue);
			if (CheckBusinessResult(journalResult) && journalResult.Value != null)
			{
				e.EntityView.SetValues(JournalUIRules.CreerParamJournalUI(journalResult.Value, e.EntityView.Key), true);
			}
			// The label right is recomputed only when the journal lookup succeeded and returned a
			// journal, because the period result is merged into the same accumulator whose Value
			// is tested afterwards.
			if (journalResult.IsSuccess)
			{
				BusinessResult<Periode> periodeResult = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceCourantId);
				journalResult.Merge(periodeResult);
				if (CheckBusinessResult(journalResult))
				{
					if (journalResult.Value != null)
					{
						e.EntityView.DroitModificationLibelle = JournalRules.DroitModificationParametrageLibelle(periodeResult.Value, e.EntityView.Libelle);
					}
				}
			}
		}

		/// <summary>
		/// Méthode de vérification de la modification du type journal.
		/// </summary>
		private void TypeJournalProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, TypeJournal> e)
		{
			// The general modification right is checked first; the type rule is evaluated only if
			// that check passed and a row is present.
			var result = ParamJournalUIView.VerifierDroitModification(e.EntityView);
			e.BusinessResult.Merge(result);
			if(e.BusinessResult.IsSuccess && e.EntityView != null)
			{
				// The rule takes the row's movement count, current type and proposed type. Errors
				// stay in e.BusinessResult and reject the change, while warnings lead to the
				// confirmation below.
				e.BusinessResult.Merge(JournalUIRules.DeterminerEstTypeJournalModifiable(e.EntityView.NombreMouvements, e.EntityView.TypeJournal, e.ProposedValue));
				if (!e.BusinessResult.AllWarnings().IsNullOrEmpty())
				{
					// Demande de confirmation : en cas d'acceptation, les balances seront recalculées à l'enregistrement
					if (DialogBox.Confirm(e.BusinessResult.GetAllViolationMessages()).Equals(MessageBoxResult.Cancel))
					{
						e.CancelValue = true;
					}
					else
					{
						estDemandeRecalculBalance = true;
					}
					// Warnings are removed once the user has answered, so they do not also reach
					// the caller as unresolved messages.
					e.BusinessResult.ClearWarnings();
				}
			}
		}

		/// <summary>
		/// Méthode de suppression d'un journal.
		/// </summary>
		private void CurrentItemsProperty_DeleteRequestMessage(object sender, Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux.ParamJournalUIView> e)
		{
			// The code is recorded in the static pending list before the confirmation text is
			// built, so EstEntiteSuppressionEnCours already reports it while the question is
			// shown.
			ParamJournalUIView journal = e.DeleteItems.First();
			listeCodeJournauxSupprimer.Add(journal.Code);
			// The message shows the code stored in the row's entity and the default exercise's
			// alphabetic code.
			e.Message = String.Format(CultureInfo.CurrentUICulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageSuppression"), journal.Entity.Code, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut);
		}

		/// <summary>
		/// Méthode pour vider la liste de journaux à supprimer.
		/// </summary>
		private void CurrentItemsProperty_CancelRequestMessage(object sender, Windows.Data.PropertyDescription.CancelRequestMessageEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux.ParamJournalUIView> e)
		{
			// Cancelling the delete prompt discards every pending code, not only the one just
			// added.
			listeCodeJournauxSupprimer = new List<String>();
		}
		
		/// <summary>
		/// Méthode de filtration de la liste de comptes.
		/// </summary>
		private void SaisieParametrageJournauxModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			// Restricts the account lookup to the accounts of the current dossier and exercise.
			e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceCourantId;
			e.Params.Filtres.FiltreCompte.DossierId = DossierCourantId;
			
			// On autorise la création manuelle
			e.Params.AutoriseCreationManuelle = true;
		}
		
		/// <summary>
		/// Méthode de sauvegarde des journaux.
		/// </summary>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Stays null unless there are deletions and an exercise starting the day after the
			// current one ends is found; it is passed as is to FinDeSauvegarde.
			Guid? idExerciceSuivant = null;
			BusinessResult resultat = new BusinessResult();

			// On charge l'exercice courant si on ne l'a pas
			if (ExerciceCourantId.IsNullOrEmpty())
			{
				var exoResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(DossierCourantId);
				if(CheckBusinessResult(exoResult))
				{
					if (exoResult.Value != null)
					{
						ExerciceCourantId = exoResult.Value.Id;
					}
				}
			}
			// Filled only with journals the user agrees to delete in the following exercise as
			// well; it stays empty when nothing was deleted.
			List<Guid> journauxSupprimerExoSuivant = new List<Guid>();
			// Si exercice suivant identifié, on récupère les journaux de l'exercice suivant avec rien de saisi dessus
			if (DeletedEntities.Count > 0)
			{
				BusinessResult<Exercice> exerciceCourantResult = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(DossierCourantId, ExerciceCourantId);
				resultat.Merge(exerciceCourantResult);
				if (resultat.IsSuccess && exerciceCourantResult.Value != null)
				{

					DateTime dateFinExerciceCourant = exerciceCourantResult.Value.DtFin;
					// A default DateTime means the end date is not set; in that case no following
					// exercise is searched for.
					DateTime nullDateTime = new DateTime();
					if(!DateHelper.IsEqualTo(dateFinExerciceCourant, nullDateTime, DateComparisonType.DateAndTime))
					{
						// The day after the current exercise ends is the first day of the next
						// exercise, and the service returns the id of the exercise containing that
						// date, or null.
						DateTime exercicesuivantDateTime = dateFinExerciceCourant.AddDays(1);
						BusinessResult<Guid?> exoresult = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceIdDepuisDate(DossierCourantId, exercicesuivantDateTime);
						resultat.Merge(exoresult);
						if (resultat.IsSuccess)
						{
							idExerciceSuivant = exoresult.Value;
						}
					}
				}
                if (idExerciceSuivant != null)
                {
					BusinessResult<ParametrageJournal> paramresult = ServiceProviderHelper<IJournalService>.Instance.ChargerParametrageJournal(DossierCourantId, (Guid)idExerciceSuivant);
					resultat.Merge(paramresult);
					if (paramresult.IsSuccess)
					{
                        // For each deleted row, the same journal is looked for in the next
                        // exercise; only journals found there lead to a question.
                        foreach (var journalSupprime in DeletedEntities)
                        {
							BusinessResult<Journal> journalresult = ServiceProviderHelper<IJournalService>.Instance.ChargerJournalParId(DossierCourantId, journalSupprime.JournalId, (Guid)idExerciceSuivant);
							resultat.Merge(journalresult);
                            if (journalresult.IsSuccess && journalresult.Value != null)
                            {
								// On ne propose la suppression que si le journal de l'exercice suivant est supprimable
								StatJournal statJournalExoSuivant = paramresult.Value.ListeStatJournal.Find(x => x.JournalId.IsEqual(journalSupprime.JournalId));
								if (statJournalExoSuivant == null || (statJournalExoSuivant != null && JournalRules.EstJournalSupprimable(statJournalExoSuivant.NbMouvements)))
								{
									if (DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageSuppressionExoSuivant", MessageBoxButton.YesNo, journalSupprime.Code) == MessageBoxResult.Yes)
										journauxSupprimerExoSuivant.Add(journalSupprime.JournalId);

								}
                                
                            }
                        }	
					}
                }					
			}

			// Journaux ajoutés
			var journauxAjoutes = JournalUIRules.ObtenirListeJournauxAPartirDeParamJournalUI(AddedEntities, DossierCourantId, ExerciceCourantId);

			// Journaux modifiés
			var journauxModifies = JournalUIRules.ObtenirListeJournauxAPartirDeParamJournalUI(ModifiedEntities, DossierCourantId, ExerciceCourantId);

			// Journaux supprimés
			var journauxSupprimes = JournalUIRules.ObtenirListeJournauxAPartirDeParamJournalUI(DeletedEntities, DossierCourantId, ExerciceCourantId).Select(x => x.Id).ToList();

			// On ne doit pas essayer de supprimer de journaux qui n'existent pas en base (cas du code vide et nouvel item)
			VerifierJournauxSupprimerAjouter(journauxAjoutes, journauxSupprimes);

			// Enregistrement
			if (CheckBusinessResult(resultat))
			{
				// The save is attempted only if the preparation above produced no error, and its
				// result is merged so e.Success reflects both stages.
				resultat.Merge(FinDeSauvegarde(journauxAjoutes, journauxModifies, journauxSupprimes, journauxSupprimerExoSuivant, idExerciceSuivant));
			}
			// The balance recalculation runs only if the save above succeeded and a
			// journal-type change was confirmed during this edit.
			if (estDemandeRecalculBalance && resultat.IsSuccess)
			{
				CheckBusinessResult(ServiceProviderHelper<IBalanceService>.Instance.RecalculerBalances(EntreeComptaUIContext.DefaultContext.DossierId));
				estDemandeRecalculBalance = false;	// On a fait le recalcul, on le reset pour ne pas faire d'autres enregistrements inutiles
			}
			// Reporting failure through e.Success lets the manager treat the save as unsuccessful.
			e.Success = resultat.IsSuccess;


		}

		/// <summary>
		/// Saves every change for the current exercise, and the chosen deletions in the next one,
		/// through a single service call. On success it refreshes the label right of every row,
		/// invalidates the journal cache and empties the pending-deletion list.
		/// </summary>
		private BusinessResult FinDeSauvegarde(List<Journal> journauxAjoutes, List<Journal> journauxModifies, List<Guid> journauxSupprimes, List<Guid> journauxSupprimesExoSuivant, Guid? exerciceSuivantId)
        {
            BusinessResult resultat = new BusinessResult();
            resultat.Merge(ServiceProviderHelper<IJournalService>.Instance.EnregistrerJournal(journauxAjoutes, journauxModifies, journauxSupprimes, journauxSupprimesExoSuivant, DossierCourantId, ExerciceCourantId, exerciceSuivantId));
            CheckBusinessResult(resultat);
            if (resultat.IsSuccess)
            {
				BusinessResult<Periode> periodeResult = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceCourantId);
				resultat.Merge(periodeResult);
				if (resultat.IsSuccess && periodeResult.Value != null)
				{
					// Mise à jour du droit de modification du libellé des lignes
					foreach (var journal in CurrentItems)
					{
						// BeginEdit is called on rows not already in edit mode before their label
						// right is assigned.
						if (!journal.IsEditing)
							journal.BeginEdit();
						journal.DroitModificationLibelle = JournalRules.DroitModificationParametrageLibelle(periodeResult.Value, journal.Libelle);
					}
				}
                // The cache is invalidated even when the period could not be loaded, as long as
                // the journal save itself succeeded.
                InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache();
				listeCodeJournauxSupprimer = new List<String>();
			}
            return resultat;
        }

		/// <summary>
		/// Mutates journauxSupprimes in place; the caller's list is the one later passed to
		/// FinDeSauvegarde.
		/// </summary>
		private static void VerifierJournauxSupprimerAjouter(List<Journal> journauxAjoutes, List<Guid> journauxSupprimes)
        {
            foreach (Journal jourAAjouter in journauxAjoutes)
            {
                if (journauxSupprimes.Contains(jourAAjouter.Id))
                    journauxSupprimes.Remove(jourAAjouter.Id);

            }
        }

		/// <summary>
		/// Méthode de chargement des journaux.
		/// </summary>
		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		{
			BusinessResult resultat = new BusinessResult();
			
			// On charge l'exercice courant si on ne l'a pas
			if (ExerciceCourantId.IsNullOrEmpty())
			{
				var exoResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(DossierCourantId);
				if (CheckBusinessResult(exoResult))
				{
					if (exoResult.Value != null)
					{
						ExerciceCourantId = exoResult.Value.Id;
					}
				}
			}
			var periodeResult = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceCourantId);
			resultat.Merge(periodeResult);
			if(resultat.IsSuccess)
			{
				// With no period found, nothing is loaded and the list stays empty, yet e.Success
				// still reports success if no error was merged.
				if(periodeResult.Value != null)
				{
					bool estDossierEtalon = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon;

					var journauxResult = ServiceProviderHelper<IJournalService>.Instance.ChargerParametrageJournal(DossierCourantId, ExerciceCourantId);
					resultat.Merge(journauxResult);

					if (resultat.IsSuccess)
                    {
						if (journauxResult.Value != null)
						{
							foreach (var journal in journauxResult.Value.ListeJournal)
							{
								// Each journal becomes one row whose label right depends on the
								// period and on the journal's own label.
								ParamJournalUI entityView = JournalUIRules.CreerParamJournalUI(journal);
								entityView.DroitModificationLibelle = JournalRules.DroitModificationParametrageLibelle(periodeResult.Value, entityView.Libelle);
								// Statistics are matched to journals by id; a journal with no
								// statistics row gets zero entries and movements, and
								// DateDerniereEcriture keeps whatever value CreerParamJournalUI
								// gave it.
								var statJournal = journauxResult.Value.ListeStatJournal.Find(x => x.JournalId.IsEqual(journal.Id));
								if (statJournal != null)
								{
									entityView.NombreEcritures = statJournal.NbEcritures;
									entityView.NombreMouvements = statJournal.NbMouvements;
									entityView.DateDerniereEcriture = statJournal.dtDerniereEcriture;
								}
								else //si journal pas en base
								{
									entityView.NombreEcritures = 0;
									entityView.NombreMouvements = 0;
								}
								CurrentEntities.Add(entityView);
							}
							// The totals and the common last piece number come from the
							// parametrage itself, not from summing the rows.
							NombreEcrituresTotal = journauxResult.Value.NbEcritures;
							NombreMouvementsTotal = journauxResult.Value.NbMouvements;
							DernierNumeroPieceCommun = journauxResult.Value.DernierNumeroPiece;
						}
						// For a dossier that is not EstDossierEtalon, the period's modification
						// rule is merged in, so its violations are shown by CheckBusinessResult
						// and also decide e.Success.
						if (resultat.IsSuccess && !estDossierEtalon)
						{
							resultat.Merge(JournalRules.PeutModifierParametrageJournaux(periodeResult.Value));
						}
					}
				}
			}
			CheckBusinessResult(resultat);
			e.Success = resultat.IsSuccess;
		}

		/// <summary>
		/// Méthode de filtration de la liste de journaux.
		/// </summary>
		private void SaisieParametrageJournauxModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			// Limits the journal lookup to the current dossier and exercise, and lets the user
			// enter codes that do not exist yet or that come from JournalEtalon entries.
			e.Params.Filtres.ExerciceId = ExerciceCourantId;
			e.Params.Filtres.DossierId = DossierCourantId;
			e.Params.ActiverGestionEtalon = true;
			e.Params.AutoriseCreationAutomatique = true;
			e.Params.AutoriseSaisieInexistant = true;
		}



/// <summary>
/// Static, so the codes are shared by every instance of the module. Codes are added in the delete
/// prompt, and the list is emptied when that prompt is cancelled or a save succeeds.
/// </summary>
static List<string> listeCodeJournauxSupprimer = new List<string>();
/// <summary>
/// Returns true when the journal's code matches any pending code with an ordinal, case-sensitive
/// comparison; an empty list always gives false.
/// </summary>
public static bool EstEntiteSuppressionEnCours(JournalEtalon journal)
{
	bool estEntiteSuppressionEnCours = false;
	foreach (string code in listeCodeJournauxSupprimer)
	{
		if (string.Equals(journal.Code, code))
		{
			estEntiteSuppressionEnCours = true;
		}
	}
	return estEntiteSuppressionEnCours;
}
        #endregion
    }
}
