namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamModeleQuantite;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.ServiceModel;
    
    /// <summary> 
    /// Module saisie ModeleQuantite paramétrage analytique.
    /// </summary>
    public class SaisieParamModeleQuantiteModule : Lanlavik.Windows.Data.UIListModule<ModeleQuantite, ModeleQuantiteView>, ISaisieParamModeleQuantite, Lanlavik.ComponentModel.IObjectProvider
    {
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique _prefsAnalytiques;

        /// <summary> 
        /// Vue DossierId property.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<ModeleQuantite>>.ViewValueProperty<SaisieParamModeleQuantiteModule, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<ModeleQuantite>>.ViewValueProperty<SaisieParamModeleQuantiteModule, System.Guid>("DossierId");

        /// <summary> 
        /// Vue ExerciceId property.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<ModeleQuantite>>.ViewValueProperty<SaisieParamModeleQuantiteModule, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<ModeleQuantite>>.ViewValueProperty<SaisieParamModeleQuantiteModule, System.Guid>("ExerciceId");

        /// <summary> 
        /// Vue AxeAnalytiqueId property.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<ModeleQuantite>>.ViewValueProperty<SaisieParamModeleQuantiteModule, System.Guid> AxeAnalytiqueIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<ModeleQuantite>>.ViewValueProperty<SaisieParamModeleQuantiteModule, System.Guid>("AxeAnalytiqueId");

        /// <summary> 
        /// Constructor.
        /// </summary>
        public SaisieParamModeleQuantiteModule()
        {
            this.BackupType = Lanlavik.Data.BackupType.DeleteAdded;
            this.Manager.LoadExecuted += new System.EventHandler<Lanlavik.Windows.Data.ExecutedEventArgs>(this.Manager_LoadExecuted);
            this.Manager.SaveExecuted += new System.EventHandler<Lanlavik.Windows.Data.ExecutedEventArgs>(this.Manager_SaveExecuted);
            this.Manager.AfterSaveExecuted += new System.EventHandler<Lanlavik.Windows.Data.ExecutedEventArgs>(this.Manager_AfterSaveExecuted);

			QuantiteLookupModuleParCode.LookupEvents[LigneModeleQuantiteView.QuantiteCodeProperty].Initialize += this.SaisieParamModeleQuantiteModule_Initialize;

        	CurrentItemsProperty.AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<ModeleQuantiteView>>(this.CurrentItemsProperty_AddItem);
        	CurrentItemsProperty.DeleteItems += this.CurrentItemsProperty_DeleteItems;
        	ModeleQuantiteView.ListeModeleQuantiteProperty.DeleteItems += this.ListeModeleQuantiteProperty_DeleteItems;
			ModeleQuantiteView.CodeProperty.Changing += this.CodeProperty_Changing;
            CodeActiviteView.CodeFusionProperty.Changing += CodeFusionProperty_Changing;
			LigneModeleQuantiteView.LigneModeleQuantiteViewInstance.Validating += this.LigneModeleQuantiteViewInstance_Validating;
		}

        public override void OnInitialized()
        {
            base.OnInitialized();
            this.Manager.LoadExecutedDefault(this);
        }

        /// <summary> DossierId property. </summary>
        public System.Guid DossierId
        {
            get { return this.GetValue(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }

		/// <summary> ExerciceId property. </summary>
		public System.Guid ExerciceId
		{
			get { return this.GetValue(ExerciceIdProperty); }
			set { this.SetValue(ExerciceIdProperty, value); }
		}

		/// <summary> AxeAnalytiqueId property. </summary>
		public System.Guid AxeAnalytiqueId
		{
			get { return this.GetValue(AxeAnalytiqueIdProperty); }
			set { this.SetValue(AxeAnalytiqueIdProperty, value); }
		}

        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique  PreferencesAnalytiques
        {
            get
            {
                if (_prefsAnalytiques == null)
                {
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique> preffs = this.InstanceFor<AnalytiquePrefDataProvider>().ChargerSynthese(this.DossierId);
                    if (this.CheckBusinessResult(preffs))
                    {
                        _prefsAnalytiques = preffs.Value;
                    }
                }
                return _prefsAnalytiques;
            }
        }

        public bool GererDecoupe
        {
            get
            {
                if (PreferencesAnalytiques != null)
                {
                    if (PreferencesAnalytiques.GereDecoupe.HasValue)
                    {
                        return PreferencesAnalytiques.GereDecoupe.Value;
                    }
                }
                return false;
            }
        }

        private void Manager_LoadExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            
            this.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this).DossierId;
            this.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            Lanlavik.Data.BusinessResult<IEnumerable<Axe>> axesResult = this.InstanceFor<AxeDataProvider>().ChargerListeAxe(null, this.DossierId, this.ExerciceId);
            if (this.CheckBusinessResult(axesResult) && axesResult.Value.Any())
            {
                this.AxeAnalytiqueId = axesResult.Value.First().Id;
            }

            Lanlavik.Data.BusinessResult<List<ModeleQuantite>> result = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IModeleQuantiteService>.Instance.ChargerListeModeleSaisieQuantite(this.DossierId, this.ExerciceId);

            if (result.IsSuccess && result.Value != null)
            {
                this.CurrentEntities.LoadFrom(result.Value);
                this.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
                if (this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeModeleQuantite != null)
                    this.CurrentItems.CurrentItem.ListeModeleQuantite.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }

            this.CheckBusinessResult(result);
            e.Success = result.IsSuccess;
        }

        private void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            List<ModeleQuantite> added = this.AddedEntities.ToList();
            List<ModeleQuantite> modified = this.ModifiedEntities.ToList();
            List<System.Guid> modelesSupprimes = this.DeletedEntities.Select(x => x.Id).ToList();

            Lanlavik.Data.BusinessResult result = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.IModeleQuantiteService>.Instance.EnregistrerListeModeleQuantite(this.DossierId, this.ExerciceId, added, modified, modelesSupprimes);

            this.CheckBusinessResult(result);
            e.Success = result.IsSuccess;
        }

        private void Manager_AfterSaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            if (this.CurrentItems.CurrentItem != null)
                this.CurrentItems.CurrentItem.ListeModeleActivite.Refresh();
        }

        private void CurrentItemsProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<ModeleQuantiteView> e)
        {
            if (e.NewItem != null)
            {
                e.NewItem.SetValueWithoutEdit(ModeleQuantiteView.OrdreProperty, e.ListView.Count());
            }
        }

        private void CurrentItemsProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<ModeleQuantiteView> e)
        {
            foreach (var item in e.DeleteItems)
            {
                if (item.Ordre.HasValue)
                {
                    if (item.Ordre.Value > 0)
                    {
                        DeplacerNoOrdreQuantite(item.Ordre.Value);
                    }
                }
            }
        }

        private void ListeModeleQuantiteProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<LigneModeleQuantiteView> e)
        {
            foreach (var item in e.DeleteItems)
            {
                if (item.Ordre.HasValue)
                {
                    if (item.Ordre.Value > 0)
                    {
                        DeplacerNoOrdreLigneQuantite(item.Ordre.Value);
                    }
                }
            }
        }

		private void CodeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ModeleQuantite, ModeleQuantiteView, string> e)
		{
            BusinessResult result = ModeleQuantiteRules.ControlerUniciteCodeModeleQuantite(e.EntityView.UpdatingEntity, e.ProposedValue, this.CurrentEntities);
			e.BusinessResult.Merge(result);
		}

        private void CodeFusionProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string> e)
        {
            BusinessResult r = ModeleQuantiteRules.ControlerUniciteMasque(e.EntityView.UpdatingEntity, e.ProposedValue, this.CurrentItems.CurrentItem.Entity.ListeModeleActivite);
            e.BusinessResult.Merge(r);
        }

		private void SaisieParamModeleQuantiteModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<QuantiteLookupParams> e)
		{
            e.Params.DossierId = this.DossierId;
            e.Params.ExerciceId = this.ExerciceId;
		
			Lanlavik.Data.BusinessResult<IEnumerable<Axe>> axesResult = this.InstanceFor<AxeDataProvider>().ChargerListeAxe(null, this.DossierId, this.ExerciceId);
            if (this.CheckBusinessResult(axesResult) && axesResult.Value.Any())
            {
                this.AxeAnalytiqueId = axesResult.Value.First().Id;
            }
		}

		private void LigneModeleQuantiteViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<LigneModeleQuantite, LigneModeleQuantiteView> e)
		{
			if(e.EntityView.UpdatingEntity.QuantiteCode != null)
			{
				BusinessResult result = ModeleQuantiteRules.ControlerLigneModeleQuantite(e.EntityView.UpdatingEntity.TypeExercice, e.EntityView.UpdatingEntity.QuantiteCode, e.EntityView.UpdatingEntity.TypeExercice, this.CurrentItems.CurrentItem.UpdatingEntity.ListeModeleQuantite);
				e.BusinessResult.Merge(result);
			}
			else
			{
				e.EntityView.CancelEdit();
				e.EntityView.EndEdit();
			}
		}

        public void DeplacerNoOrdreQuantite(int indexOrigine)
        {
            foreach (ModeleQuantiteView item in this.CurrentItems)
            {
                if (item.Ordre >= indexOrigine)
                {
                    item.BeginEdit();
                    item.Ordre = item.Ordre - 1;
                    item.EndEdit();
                }
            }
        }

        public void DeplacerNoOrdreLigneQuantite(int indexOrigine)
        {
            foreach (LigneModeleQuantiteView item in this.CurrentItems.CurrentItem.ListeModeleQuantite)
            {
                if (item.Ordre >= indexOrigine)
                {
                    item.BeginEdit();
                    item.Ordre = item.Ordre - 1;
                    item.EndEdit();
                }
            }
        }
        #region Commandes

		#region Commande "MonterQuantiteCommand"

		/// <summary> MonterQuantiteCommand property. </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.Ordre")]
		public Lanlavik.Windows.Input.ViewCommand MonterQuantiteCommand
		{
			get { return this.GetValue(MonterQuantiteCommandProperty); }
		}

		/// <summary> Vue MonterQuantiteCommand property. </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule> MonterQuantiteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule>("MonterQuantiteCommand", new EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule>>(MonterQuantiteCommandProperty_Execute));

		private static void MonterQuantiteCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule> e)
		{
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                if (e.EntityView.CurrentItems.CurrentItem.Ordre > 1 && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.Code) && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.Libelle))
                {
                    ModeleQuantiteView elementCourant = e.EntityView.CurrentItems.CurrentItem;
                    ModeleQuantiteView element = e.EntityView.CurrentItems.FirstOrDefault(element1 => element1.Ordre == (elementCourant.Ordre - 1));

					InverserElementsQuantite(elementCourant, element);

                    e.EntityView.CurrentItems.SortDescriptions.Clear();
                    e.EntityView.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
                    e.EntityView.CurrentItems.Refresh();
                }
            }
		}
		#endregion

		#region Commande "DescendreQuantiteCommand"

		/// <summary> DescendreQuantiteCommand property. </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.Ordre")]
		public Lanlavik.Windows.Input.ViewCommand DescendreQuantiteCommand
		{
			get { return this.GetValue(DescendreQuantiteCommandProperty); }
		}

		/// <summary> Vue DescendreQuantiteCommand property. </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule> DescendreQuantiteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule>("DescendreQuantiteCommand", new EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule>>(DescendreQuantiteCommandProperty_Execute));

		private static void DescendreQuantiteCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule> e)
		{
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                if (e.EntityView.CurrentItems.CurrentItem.Ordre <= e.EntityView.CurrentItems.Count() - 1 && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.Code) && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.Libelle))
                {
                    ModeleQuantiteView elementCourant = e.EntityView.CurrentItems.CurrentItem;
                    ModeleQuantiteView element = e.EntityView.CurrentItems.FirstOrDefault(element1 => element1.Ordre == (elementCourant.Ordre + 1));

					InverserElementsQuantite(elementCourant, element);

                    e.EntityView.CurrentItems.SortDescriptions.Clear();
                    e.EntityView.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
                    e.EntityView.CurrentItems.Refresh();
                }
            }
		}
		#endregion

        /// <summary>
        /// DroitAccesQuantitePrec property.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Lanlavik.Rights.RightType DroitAccesQuantitePrec
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null
                    && this.CurrentItems.CurrentItem.Ordre > 1)
                {
                    return Lanlavik.Rights.RightType.Update;
                }
                else
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }
            }
        }

        /// <summary>
        /// DroitAccesQuantiteSuiv property.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Lanlavik.Rights.RightType DroitAccesQuantiteSuiv
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null
                && this.CurrentItems.CurrentItem.Ordre < this.CurrentItems.Count())
                {
                    return Lanlavik.Rights.RightType.Update;
                }
                else
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }
            }
        }
		
		private static void InverserElementsQuantite(ModeleQuantiteView element1, ModeleQuantiteView element2)
		{
			int? noOrdreElement1 = element1.Ordre;
			element1.BeginEdit();
			element1.Ordre = element2.Ordre;
			element1.EndEdit();
			element2.BeginEdit();
			element2.Ordre = noOrdreElement1;
			element2.EndEdit();
		}
        #endregion

        #region Commandes Ligne Quantite

		#region Commande "MonterLigneQuantiteCommand"

		/// <summary> MonterLigneQuantiteCommand property. </summary>
		[DependOn("CurrentItems.CurrentItem.ListeModeleQuantite.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.Ordre")]
		public Lanlavik.Windows.Input.ViewCommand MonterLigneQuantiteCommand
		{
			get { return this.GetValue(MonterLigneQuantiteCommandProperty); }
		}

		/// <summary> Vue MonterLigneQuantiteCommand property. </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule> MonterLigneQuantiteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule>("MonterLigneQuantiteCommand", new EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule>>(MonterLigneQuantiteCommandProperty_Execute));

		private static void MonterLigneQuantiteCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule> e)
		{
            if (e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem != null)
            {
                if (e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.Ordre > 1 && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.QuantiteCode) && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.LibelleQuantite))
                {
                    LigneModeleQuantiteView elementCourant = e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem;
                    LigneModeleQuantiteView element = e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.FirstOrDefault(element1 => element1.Ordre == (elementCourant.Ordre - 1));

					InverserElementsLigneQuantite(elementCourant, element);

                    e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.SortDescriptions.Clear();
                    e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
                    e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.Refresh();
                }
            }
		}
		#endregion

		#region Commande "DescendreLigneQuantiteCommand"

		/// <summary> DescendreLigneQuantiteCommand property. </summary>
		[DependOn("CurrentItems.CurrentItem.ListeModeleQuantite.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.Ordre")]
		public Lanlavik.Windows.Input.ViewCommand DescendreLigneQuantiteCommand
		{
			get { return this.GetValue(DescendreLigneQuantiteCommandProperty); }
		}

		/// <summary> Vue DescendreLigneQuantiteCommand property. </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule> DescendreLigneQuantiteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantite>>.ViewCommandProperty<SaisieParamModeleQuantiteModule>("DescendreLigneQuantiteCommand", new EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule>>(DescendreLigneQuantiteCommandProperty_Execute));

		private static void DescendreLigneQuantiteCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieParamModeleQuantiteModule> e)
		{
            if (e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem != null)
            {
                if (e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.Ordre <= e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.Count() - 1 && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.QuantiteCode) && !string.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.LibelleQuantite))
                {
                    LigneModeleQuantiteView elementCourant = e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem;
                    LigneModeleQuantiteView element = e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.FirstOrDefault(element1 => element1.Ordre == (elementCourant.Ordre + 1));

					InverserElementsLigneQuantite(elementCourant, element);

                    e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.SortDescriptions.Clear();
                    e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
                    e.EntityView.CurrentItems.CurrentItem.ListeModeleQuantite.Refresh();
                }
            }
		}
		#endregion

        /// <summary>
        /// DroitAccesLigneQuantitePrec property.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeModeleQuantite.CurrentPosition")]
        public Lanlavik.Rights.RightType DroitAccesLigneQuantitePrec
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeModeleQuantite != null
                    && this.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem != null
                    && this.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.Ordre > 1)
                {
                    return Lanlavik.Rights.RightType.Update;
                }
                else
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }
            }
        }

		/// <summary>
		/// DroitAccesLigneQuantiteSuiv property.
		/// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeModeleQuantite.CurrentPosition")]
		public Lanlavik.Rights.RightType DroitAccesLigneQuantiteSuiv
		{
			get
			{
				if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeModeleQuantite != null
					&& this.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem != null
					&& this.CurrentItems.CurrentItem.ListeModeleQuantite.CurrentItem.Ordre < this.CurrentItems.CurrentItem.ListeModeleQuantite.Count)
				{
					return Lanlavik.Rights.RightType.Update;
				}
				else
				{
					return Lanlavik.Rights.RightType.Hidden;
				}
			}
		}

		private static void InverserElementsLigneQuantite(LigneModeleQuantiteView element1, LigneModeleQuantiteView element2)
		{
			int? noOrdreElement1 = element1.Ordre;
			element1.BeginEdit();
			element1.Ordre = element2.Ordre;
			element1.EndEdit();
			element2.BeginEdit();
			element2.Ordre = noOrdreElement1;
			element2.EndEdit();
		}
        #endregion
    }
}
