/*
 * Maintains an editable list of display tuples for the active perimeter, each tied to either a
 * business class (ClasseMetierId) or a tuple (NupleId), with two ordered child lists: data
 * definitions and sort entries. Loading pulls the list from IValorisationService, and saving sends
 * added, modified and deleted rows, plus each modified row's child changes, back to it.
 * Property-change, validation and default-value handlers keep the two targets exclusive, one
 * default per target and child Ordre values sequential. Several handlers read
 * CurrentItems.CurrentItem, so they assume a selected row. The DroitModificationEstDefaut flag is
 * recomputed after loads and edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// List module whose rows are NupleAffichageView items; the base class supplies CurrentItems,
	/// CurrentEntities, Manager and the Added/Modified/Deleted entity collections used below.
	/// </summary>
	public class NupleAffichageModule : UIListModule<NupleAffichage, NupleAffichageView>
	{
		#region Champs

		/// <summary>
		/// Backing field for the NotificationManager property, created on first access and reused
		/// afterwards.
		/// </summary>
		private NotificationManager _notificationManager;

		#endregion

		#region Propriétés

		#region Définition des ViewCommandProperty

		/// <summary>
		/// Each registration binds a command name to a static execute handler; the handler reaches
		/// the module instance through e.EntityView.
		/// </summary>
		public static readonly ViewCommandProperty<NupleAffichageModule> MonterNupleAffichageDonneeDefinitionCommandProperty = new ViewCommandProperty<NupleAffichageModule>("MonterNupleAffichageDonneeDefinitionCommand", MonterNupleAffichageDonneeDefinitionCommandProperty_Execute);
		public static readonly ViewCommandProperty<NupleAffichageModule> DescendreNupleAffichageDonneeDefinitionCommandProperty = new ViewCommandProperty<NupleAffichageModule>("DescendreNupleAffichageDonneeDefinitionCommand", DescendreNupleAffichageDonneeDefinitionCommandProperty_Execute);
		public static readonly ViewCommandProperty<NupleAffichageModule> MonterNupleAffichageTriCommandProperty = new ViewCommandProperty<NupleAffichageModule>("MonterNupleAffichageTriCommand", MonterNupleAffichageTriCommandProperty_Execute);
		public static readonly ViewCommandProperty<NupleAffichageModule> DescendreNupleAffichageTriCommandProperty = new ViewCommandProperty<NupleAffichageModule>("DescendreNupleAffichageTriCommand", DescendreNupleAffichageTriCommandProperty_Execute);

		#endregion

		#region MonterNupleAffichageDonneeDefinitionCommand
		public ViewCommand MonterNupleAffichageDonneeDefinitionCommand
		{
			get
			{
				return GetValue(MonterNupleAffichageDonneeDefinitionCommandProperty);
			}
		}
		#endregion

		#region DescendreNupleAffichageDonneeDefinitionCommand
		public ViewCommand DescendreNupleAffichageDonneeDefinitionCommand
		{
			get
			{
				return GetValue(DescendreNupleAffichageDonneeDefinitionCommandProperty);
			}
		}
		#endregion

		#region MonterNupleAffichageTriCommand
		public ViewCommand MonterNupleAffichageTriCommand
		{
			get
			{
				return GetValue(MonterNupleAffichageTriCommandProperty);
			}
		}
		#endregion

		#region DescendreNupleAffichageTriCommand
		public ViewCommand DescendreNupleAffichageTriCommand
		{
			get
			{
				return GetValue(DescendreNupleAffichageTriCommandProperty);
			}
		}
		#endregion

		#endregion

		#region Constructeur

		/// <summary>
		/// Subscribes the load, save, command-permission, delete-message, property-change,
		/// validation, default-value and lookup handlers, then asks the manager for the default
		/// load.
		/// </summary>
		public NupleAffichageModule()
		{
			Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
			Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
			Manager.PreviewCommandCanExecute += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandCanExecute);

			CurrentItemsProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<NupleAffichageView>>(CurrentItemsProperty_DeleteRequestMessage);
			NupleAffichageView.NupleIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<NupleAffichage, NupleAffichageView, Guid?>>(NupleIdProperty_Changed);
            NupleAffichageView.ClasseMetierIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<NupleAffichage, NupleAffichageView, Guid?>>(ClasseMetierIdProperty_Changed);
			NupleAffichageView.EstDefautProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<NupleAffichage, NupleAffichageView, bool?>>(EstDefautProperty_Changed);
			NupleAffichageView.NupleAffichageViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<NupleAffichage, NupleAffichageView>>(NupleAffichageViewInstance_Validating);
			NupleAffichageView.NupleAffichageViewInstance.Initialized += NupleAffichageViewInstance_Initialized;

			NupleAffichageDonneeDefinitionView.NupleAffichageDonneeDefinitionViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView>>(NupleAffichageDonneeDefinitionViewInstance_Validating);
			NupleAffichageDonneeDefinitionView.NupleAffichageDonneeDefinitionViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView>>(NupleAffichageDonneeDefinitionViewInstance_SetDefaultValues);

			NupleAffichageTriView.NupleAffichageTriViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<NupleAffichageTri, NupleAffichageTriView>>(NupleAffichageTriViewInstance_Validating);
			NupleAffichageTriView.NupleAffichageTriViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<NupleAffichageTri, NupleAffichageTriView>>(NupleAffichageTriViewInstance_SetDefaultValues);

			// Both child lists share one data-definition lookup handler, which tells the lists
			// apart by the sender's view type.
			NupleLookupModule.LookupEvents[NupleAffichageView.NupleIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamLookupNuple>>(LookupNupleModule_Initialize);
			DonneeDefinitionSimpleLookupModule.LookupEvents[NupleAffichageDonneeDefinitionView.DonneeDefinitionIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamLookupDonneeDefinitionSimple>>(LookupDonneeDefinitionSimpleModule_Initialize);
			DonneeDefinitionSimpleLookupModule.LookupEvents[NupleAffichageTriView.DonneeDefinitionIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamLookupDonneeDefinitionSimple>>(LookupDonneeDefinitionSimpleModule_Initialize);

			Manager.LoadExecutedDefault(this);
		}

		#region Sécurité

		/// <summary>
		/// Only the Delete command is restricted. It is allowed when a row is selected and that row
		/// belongs to the active perimeter, so rows loaded from other authorised perimeters cannot
		/// be deleted here.
		/// </summary>
		private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
		{
			if (e.Command.Equals(UIModuleManager.DeleteCommand))
			{
				e.CanExecute = CurrentItems != null && CurrentItems.CurrentItem != null &&
								CurrentItems.CurrentItem.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
			}
		}

		#endregion

		#endregion

		#region Evenements

		/// <summary>
		/// For a row already persisted (neither added nor being added), the default confirmation
		/// text is prefixed with a message naming its CodeAffichage. Only the first item of a
		/// multi-row delete is used.
		/// </summary>
		private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<NupleAffichageView> e)
		{
			NupleAffichageView currentItem = e.DeleteItems.FirstOrDefault();
			if (currentItem != null && !currentItem.IsAdded && !currentItem.IsAdding)
			{
				e.Message = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.NupleAffichageForm.MessageSuppression", currentItem.CodeAffichage) + "\n" + e.Message;
			}
		}

		/// <summary>
		/// Save proceeds in order. Formula Ids are refreshed first, and if that call fails nothing
		/// is sent. Next the parameters are built and the service is called. The notification goes
		/// out only if the service call succeeds.
		/// </summary>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			BusinessResult resultModifGuid = AppliquerNouveauxGuidPourFormule();
			if (CheckBusinessResult(resultModifGuid) == false)
			{
				return;
			}

			ParametreEnregistrerListeNupleAffichage parametres = new ParametreEnregistrerListeNupleAffichage
																{
																	ListeNupleAffichageAjout = AddedEntities,
																	ListeNupleAffichageModif = ModifiedEntities,
																	ListeNupleAffichageSuppr = DeletedEntities,

																	ListeNupleAffichageDonneeDefinitionAjoutId = new List<Guid>(),
																	ListeNupleAffichageDonneeDefinitionModifId = new List<Guid>(),
																	ListeNupleAffichageDonneeDefinitionSuppr = new List<NupleAffichageDonneeDefinition>(),

																	ListeNupleAffichageTriAjoutId = new List<Guid>(),
																	ListeNupleAffichageTriModifId = new List<Guid>(),
																	ListeNupleAffichageTriSuppr = new List<NupleAffichageTri>(),

																	ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
																	PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
																};

			// Child changes are collected only from rows flagged IsModified. Added and modified
			// children are sent as Ids, while removed children are sent as whole entities.
			foreach (NupleAffichageView view in CurrentItems.Where(v => v.IsModified))
			{
				parametres.ListeNupleAffichageDonneeDefinitionAjoutId.AddRange(NupleAffichageView.ListeNupleAffichageDonneeDefinitionProperty.GetAddedItems(view.ListeNupleAffichageDonneeDefinition).Select(n => n.Id));
				parametres.ListeNupleAffichageDonneeDefinitionModifId.AddRange(NupleAffichageView.ListeNupleAffichageDonneeDefinitionProperty.GetModifiedItems(view.ListeNupleAffichageDonneeDefinition).Select(n => n.Id));
				parametres.ListeNupleAffichageDonneeDefinitionSuppr.AddRange(NupleAffichageView.ListeNupleAffichageDonneeDefinitionProperty.GetRemovedItems(view.ListeNupleAffichageDonneeDefinition));
				parametres.ListeNupleAffichageTriAjoutId.AddRange(NupleAffichageView.ListeNupleAffichageTriProperty.GetAddedItems(view.ListeNupleAffichageTri).Select(n => n.Id));
				parametres.ListeNupleAffichageTriModifId.AddRange(NupleAffichageView.ListeNupleAffichageTriProperty.GetModifiedItems(view.ListeNupleAffichageTri).Select(n => n.Id));
				parametres.ListeNupleAffichageTriSuppr.AddRange(NupleAffichageView.ListeNupleAffichageTriProperty.GetRemovedItems(view.ListeNupleAffichageTri));
			}

            // The change notification is queued and sent in the same step, only on a successful
            // result.
            if (CheckBusinessResult(ServiceProviderHelper<IValorisationService>.Instance.EnregistrerListeNupleAffichage(parametres)))
			{
				//Envoyer la notification
				NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
				NotificationManager.EnvoyerMessages();
			}
		}

		/// <summary>
		/// Applique un nouveau guid aux formules non en cours d'utilisation
		/// </summary>
		private BusinessResult AppliquerNouveauxGuidPourFormule()
		{
			// With no modified entities this returns an empty, successful result and makes no
			// service call.
			BusinessResult result = new BusinessResult();
			if (ModifiedEntities.Count > 0)
			{
				// Asks which of the modified row Ids are already part of the version currently in
				// progress for the active perimeter.
				BusinessResult<List<Guid>> resultRechercheIdEnCours = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(
					this.ModifiedEntities.Select(n => n.Id), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

				result.Merge(resultRechercheIdEnCours);
				if (result.IsSuccess)
				{
					// Every modified row whose Id is not in the returned list gets a new
					// formula Id. A row that is in the current version
					// keeps its formula Id.
					foreach (NupleAffichageView modifiedView in this.CurrentItems.Where(p => this.ModifiedEntities.Any(m => m.Id.Equals(p.Id)) && !resultRechercheIdEnCours.Value.Any(id => p.Id.Equals(id))))
					{
						modifiedView.FormuleAffichage.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
					}
				}
			}
			return result;
		}


		/// <summary>
		/// New sort entry: fresh Id, linked to the selected row, and Ordre set to the list's
		/// current Count. For example, a list holding entries 0, 1 and 2 gives the new one Ordre 3.
		/// It fails if no row is selected.
		/// </summary>
		private void NupleAffichageTriViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<NupleAffichageTri, NupleAffichageTriView> e)
		{
			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.NupleAffichageId = CurrentItems.CurrentItem.Id;
			e.NewEntity.Ordre = CurrentItems.CurrentItem.ListeNupleAffichageTri.Count;
			e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
		}

		/// <summary>
		/// Same defaults as for sort entries, plus EstAfficheEnroule starting as true.
		/// </summary>
		private void NupleAffichageDonneeDefinitionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView> e)
		{
			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.NupleAffichageId = CurrentItems.CurrentItem.Id;
			e.NewEntity.Ordre = CurrentItems.CurrentItem.ListeNupleAffichageDonneeDefinition.Count;
			e.NewEntity.EstAfficheEnroule = true;
			e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
		}

		/// <summary>
		/// The counts include the row itself, so more than 1 means another row clashes.
		/// string.Equals is case-sensitive, and two null codes count as equal.
		/// </summary>
		private void NupleAffichageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<NupleAffichage, NupleAffichageView> e)
		{
			if (CurrentItems.Count(n => string.Equals(n.CodeAffichage, e.EntityView.CodeAffichage)) > 1)
			{
				e.BusinessResult.AddError(() => e.EntityView.CodeAffichage, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeUnique);
			}

			// Default uniqueness uses the key ClasseMetierId ?? NupleId. For example, two rows
			// with EstDefaut true and the same ClasseMetierId give a count of 2, so this row gets
			// an error. A row with neither target is not checked.
			if (e.EntityView.EstDefaut.GetValueOrDefault() && (e.EntityView.ClasseMetierId.HasValue || e.EntityView.NupleId.HasValue))
			{
				if (CurrentItems.Count(n => n.EstDefaut.GetValueOrDefault() && Guid.Equals(e.EntityView.ClasseMetierId ?? e.EntityView.NupleId, (n.ClasseMetierId ?? n.NupleId))) > 1)
				{
					e.BusinessResult.AddError(() => e.EntityView.EstDefaut, BusinessErrorKindsApplicationParametree.AffichageParDefautExisteDeja, BusinessErrorResApplicationParametree.NupleAffichage.AffichageParDefautExisteDeja);
				}
			}
		}

		/// <summary>
		/// A sort entry must reference a data definition; an Id equal to Guid.Empty is reported as
		/// missing.
		/// </summary>
		private void NupleAffichageTriViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<NupleAffichageTri, NupleAffichageTriView> e)
		{
			if (e.EntityView.DonneeDefinitionId.IsEqual(Guid.Empty))
			{
				e.BusinessResult.AddError(() => e.EntityView.DonneeDefinitionId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
			}
		}

		/// <summary>
		/// Same required-field rule for displayed data definitions.
		/// </summary>
		private void NupleAffichageDonneeDefinitionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView> e)
		{
			NupleAffichageDonneeDefinitionView nadd = e.EntityView;

			if (nadd.DonneeDefinitionId.IsEqual(Guid.Empty))
			{
				e.BusinessResult.AddError(() => nadd.DonneeDefinitionId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
			}
		}

        /// <summary>
        /// A business class and a tuple are exclusive. Choosing a class clears NupleId and empties
        /// both child lists, whose data definitions were picked for the previous target through the
        /// lookup filter. Setting the value to null clears nothing. The default right is recomputed
        /// either way.
        /// </summary>
        private void ClasseMetierIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<NupleAffichage, NupleAffichageView, Guid?> e)
        {
            if (e.CurrentValue != null)
			{
				e.EntityView.NupleId = null;

                e.EntityView.ListeNupleAffichageDonneeDefinition.Clear();
                e.EntityView.ListeNupleAffichageTri.Clear();
			}
			
			AppliquerDroitModificationEstDefaut(e.EntityView);
		}

		/// <summary>
		/// Mirror of the class handler: choosing a tuple clears ClasseMetierId and both child
		/// lists.
		/// </summary>
		private void NupleIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<NupleAffichage, NupleAffichageView, Guid?> e)
		{
			if (e.CurrentValue != null)
			{
				e.EntityView.ClasseMetierId = null;

				e.EntityView.ListeNupleAffichageDonneeDefinition.Clear();
				e.EntityView.ListeNupleAffichageTri.Clear();
			}

			AppliquerDroitModificationEstDefaut(e.EntityView);
		}

		/// <summary>
		/// One row's default flag changes whether other rows with the same target may become
		/// default, so every row is recomputed.
		/// </summary>
		private void EstDefautProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<NupleAffichage, NupleAffichageView, bool?> e)
		{
			AppliquerDroitModificationEstDefautSurListe();
		}

		/// <summary>
		/// Skipped for loaded rows because Manager_LoadExecuted recomputes the whole list after
		/// LoadFrom. New or otherwise initialised rows are handled here.
		/// </summary>
		private void NupleAffichageViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<NupleAffichage, NupleAffichageView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
			{
				return;
			}

			AppliquerDroitModificationEstDefaut(e.EntityView);
		}

		/// <summary>
		/// Filters the lookup by the active perimeter and by the selected row's target, with
		/// ClasseMetierId taking precedence over NupleId. If neither is set, the target parameters
		/// are left untouched.
		/// </summary>
		private void LookupDonneeDefinitionSimpleModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupDonneeDefinitionSimple> e)
		{
			e.Params.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
			if (CurrentItems.CurrentItem.ClasseMetierId.HasValue)
			{
				e.Params.ClasseMetierOuNupleId = CurrentItems.CurrentItem.ClasseMetierId.Value;
				e.Params.TypeLookup = EnumTypeElement.ClasseMetier;
			}
			else if (CurrentItems.CurrentItem.NupleId.HasValue)
			{
				e.Params.ClasseMetierOuNupleId = CurrentItems.CurrentItem.NupleId.Value;
				e.Params.TypeLookup = EnumTypeElement.Nuple;
			}

			// Passes the definitions already used in the list the lookup was opened from, so only
			// that list's existing choices are sent.
			if (sender is NupleAffichageDonneeDefinitionView)
			{
				e.Params.ListDonneeDefinitionDejaSelectionne = CurrentItems.CurrentItem.ListeNupleAffichageDonneeDefinition.Select(d => d.DonneeDefinitionId).ToList();
			}

			if (sender is NupleAffichageTriView)
			{
				e.Params.ListDonneeDefinitionDejaSelectionne = CurrentItems.CurrentItem.ListeNupleAffichageTri.Select(d => d.DonneeDefinitionId).ToList();
			}
		}

		/// <summary>
		/// The tuple lookup is limited to the active perimeter alone, unlike the load, which uses
		/// all authorised perimeters.
		/// </summary>
		private void LookupNupleModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
		{
			e.Params.ListePerimetreId = new List<Guid>() { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif };
		}
		#endregion

		#region Méthodes privées

		/// <summary>
		/// Loads rows for all authorised perimeters and the active one. On failure the current list
		/// is left as is. After loading, rights are recomputed before the first row is selected.
		/// </summary>
		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		{
			BusinessResult<List<NupleAffichage>> result = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeNupleAffichage(
				ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
			if (CheckBusinessResult(result))
			{
				CurrentEntities.LoadFrom(result.Value);
				AppliquerDroitModificationEstDefautSurListe();
				CurrentItems.MoveCurrentToFirst();
			}
		}

		private void AppliquerDroitModificationEstDefautSurListe()
		{
			foreach (NupleAffichageView nupleAffichageView in CurrentItems)
			{
				AppliquerDroitModificationEstDefaut(nupleAffichageView);
			}
		}

		/// <summary>
		/// A row may change EstDefaut if it is editable and either new, or has a target and is
		/// itself the default or no other row is default for that target. For example, with A
		/// (default, class X) and B (class X, not default), A gets true and B false. An existing
		/// row with no target gets false.
		/// </summary>
		private void AppliquerDroitModificationEstDefaut(NupleAffichageView view)
		{
			view.DroitModificationEstDefaut = view.DroitModification &&
					(view.IsAdded ||
					view.IsAdding ||
					(!((view.ClasseMetierId ?? view.NupleId).IsNullOrEmpty()) &&
 					(
						view.EstDefaut.GetValueOrDefault() == true ||
							!CurrentItems.Any(c =>
								c.EstDefaut.GetValueOrDefault() == true && !c.Id.IsEqual(view.Id) &&
								((c.ClasseMetierId ?? c.NupleId).IsEqual(view.ClasseMetierId ?? view.NupleId)))
					)));
		}

		#endregion

		#region Methodes de gestion de l'ordre

		/// <summary>
		/// Méthode de montée d'une donnée de la sélection
		/// </summary>
		private static void MonterNupleAffichageDonneeDefinitionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAffichageModule> e)
		{
			// The guard checks only that the row list is non-empty; the selected row's child list
			// and its current item are then used directly.
			if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems))
				RepositionnerNupleAffichageDonneeDefinitionView(-1, e.EntityView.CurrentItems.CurrentItem.ListeNupleAffichageDonneeDefinition);
		}

		/// <summary>
		/// Méthode de descente d'une donnée de la sélection
		/// </summary>
		private static void DescendreNupleAffichageDonneeDefinitionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAffichageModule> e)
		{
			if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems))
				RepositionnerNupleAffichageDonneeDefinitionView(1, e.EntityView.CurrentItems.CurrentItem.ListeNupleAffichageDonneeDefinition);
		}

		/// <summary>
		/// Méthode de montée d'un tri de la sélection
		/// </summary>
		private static void MonterNupleAffichageTriCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAffichageModule> e)
		{
			if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems))
				RepositionnerNupleAffichageTriView(-1, e.EntityView.CurrentItems.CurrentItem.ListeNupleAffichageTri);
		}

		/// <summary>
		/// Méthode de descente d'un tri de la sélection
		/// </summary>
		private static void DescendreNupleAffichageTriCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAffichageModule> e)
		{
			if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems))
				RepositionnerNupleAffichageTriView(1, e.EntityView.CurrentItems.CurrentItem.ListeNupleAffichageTri);
		}

		/// <summary>
		/// Methode de repositionnement des éléments de la liste de tri avant ou après le déplacement d'un des éléments
		/// </summary>
		/// <param name="differentiel">-1: Déplacement vers le haut, 1 : Déplacement vers le bas</param>
		private static void RepositionnerNupleAffichageTriView(int differentiel, ListView<NupleAffichageTriView> listeNupleAffichageTri)
		{
			// Looks for the neighbour whose Ordre is the current Ordre plus differentiel. For
			// example, moving Ordre 2 up (-1) searches for Ordre 1. With no such neighbour (first
			// item moving up, last moving down, or a gap in the numbering) nothing changes.
			NupleAffichageTriView elementCourant = listeNupleAffichageTri.CurrentItem;

			NupleAffichageTriView elementCible = listeNupleAffichageTri.FirstOrDefault(element => element.Ordre == elementCourant.Ordre + differentiel);

			if (elementCible != null)
			{
				InverserNupleAffichageTriView(elementCourant, elementCible);

				// After the swap the sort is reset to Ordre ascending so the displayed order
				// follows the new values.
				listeNupleAffichageTri.SortDescriptions.Clear();
				listeNupleAffichageTri.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
			}
		}

		/// <summary>
		/// Méthode d'inversion des éléments sélectionnés
		/// </summary>
		private static void InverserNupleAffichageTriView(NupleAffichageTriView element1, NupleAffichageTriView element2)
		{
			// The first value is saved before overwriting so the two Ordre values are exchanged.
			// Each element gets CheckEditState before its assignment and EndEdit after it.
			var ordreSauvegarde = element1.Ordre;

			ViewsCOPROFIExtentions.CheckEditState(element1);
			element1.Ordre = element2.Ordre;
			element1.EndEdit();

			ViewsCOPROFIExtentions.CheckEditState(element2);
			element2.Ordre = ordreSauvegarde;
			element2.EndEdit();
		}

		/// <summary>
		/// Methode de repositionnement des éléments de la liste avant ou après le déplacement d'un des éléments
		/// </summary>
		/// <param name="differentiel">-1: Déplacement vers le haut, 1 : Déplacement vers le bas</param>
		private static void RepositionnerNupleAffichageDonneeDefinitionView(int differentiel, ListView<NupleAffichageDonneeDefinitionView> listeNupleAffichageDonneeDefinition)
		{
			// Same neighbour search and swap as for sort entries, applied to the displayed data
			// definitions.
			NupleAffichageDonneeDefinitionView elementCourant = listeNupleAffichageDonneeDefinition.CurrentItem;

			NupleAffichageDonneeDefinitionView elementCible = listeNupleAffichageDonneeDefinition.FirstOrDefault(element => element.Ordre == elementCourant.Ordre + differentiel);

			if (elementCible != null)
			{
				InverserNupleAffichageDonneeDefinitionView(elementCourant, elementCible);

				listeNupleAffichageDonneeDefinition.SortDescriptions.Clear();
				listeNupleAffichageDonneeDefinition.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
			}
		}

		/// <summary>
		/// Méthode d'inversion des éléments sélectionnés
		/// </summary>
		private static void InverserNupleAffichageDonneeDefinitionView(NupleAffichageDonneeDefinitionView element1, NupleAffichageDonneeDefinitionView element2)
		{
			// Same save-then-exchange of Ordre, with each element put through CheckEditState and
			// EndEdit around its change.
			var ordreSauvegarde = element1.Ordre;

			ViewsCOPROFIExtentions.CheckEditState(element1);
			element1.Ordre = element2.Ordre;
			element1.EndEdit();

			ViewsCOPROFIExtentions.CheckEditState(element2);
			element2.Ordre = ordreSauvegarde;
			element2.EndEdit();
		}

		#endregion

		#region Methode de notification
		/// <summary>
		/// Créer ou retourne le <see cref="NotificationManager"/>
		/// </summary>
		public NotificationManager NotificationManager
		{
			// Lazily creates a single manager per module, reused by every later save.
			get
			{
				if (_notificationManager == null)
				{
					_notificationManager = new NotificationManager();
				}
				return _notificationManager;
			}
		}
		#endregion
	}
}
