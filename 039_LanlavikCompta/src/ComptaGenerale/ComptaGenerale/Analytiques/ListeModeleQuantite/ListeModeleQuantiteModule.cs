using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite
{
    /// <summary>
    /// Module : Liste modèle quantité
    /// </summary>
    public class ListeModeleQuantiteModule : UIListModule<ModeleQuantiteUI, ModeleQuantiteUIView>
    {
        #region Variables

        private IUIModule _moduleOwner = null;

        #endregion

        #region Descriptions

        internal static readonly Lanlavik.ComponentModel.ObjectDescription<ListeModeleQuantiteModule> Description = new Lanlavik.ComponentModel.ObjectDescription<ListeModeleQuantiteModule>(Lanlavik.ComponentModel.ObjectScope.Private);

        /// <summary>
        /// Propriété de l'item sélectionné dans l'arbre
        /// </summary>
        public static readonly ViewBase<ListOfEntities<ModeleQuantiteUI>>.ViewValueProperty<ListeModeleQuantiteModule, ModeleQuantiteUIView> ModeleQuantiteSelectionneProperty = new ViewBase<ListOfEntities<ModeleQuantiteUI>>.ViewValueProperty<ListeModeleQuantiteModule, ModeleQuantiteUIView>("ModeleQuantiteSelectionne");

        #endregion

        /// <summary>
        /// Accesseur sur l'item principal du l'arbre
        /// </summary>
        public ModeleQuantiteUIView ModeleQuantiteSelectionne
        {
            // The selection lives in a view value property so the Changing and Changed handlers
            // wired in the constructor run on each set.
            get { return GetValue<ModeleQuantiteUIView>(ModeleQuantiteSelectionneProperty); }
            set { SetValue<ModeleQuantiteUIView>(ModeleQuantiteSelectionneProperty, value); }
        }

        /// <summary>
        /// Fonction chargée d'initialiser le Owner du module.
        /// </summary>
        public void InitializeModuleOwner(IUIModule module)
		{
            // The owner is only stored here; nothing in this module reads it.
            _moduleOwner = module;
		}

        /// <summary>
        /// Recharge l'arbre à partir de la liste des modèles quantité
        /// </summary>
        /// <param name="listeModeleQuantiteUI">Liste des modèles quantité</param>
        public void RafraichirArbre(List<ModeleQuantiteUI> listeModeleQuantiteUI)
        {
            // The tree shows what is loaded into CurrentEntities; new views created from this list
            // pass through the Initialized handler and are expanded.
            base.CurrentEntities.LoadFrom(listeModeleQuantiteUI);
        }

        #region Constructeur

        /// <summary>
        /// NotNotifyEditing is passed to the base, so this module is built with that option on.
        /// </summary>
        public ListeModeleQuantiteModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // These events are static, so this handler runs for every ModeleQuantiteUIView
            // initialized, not only those in this module's list.
            ModeleQuantiteUIView.ModeleQuantiteUIViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<ModeleQuantiteUI, ModeleQuantiteUIView>>(ModeleQuantiteUIViewInstance_Initialized);
            // Changing goes through before the selection is stored, so a subscriber can still veto
            // it; Changed only reports it afterwards.
            ModeleQuantiteSelectionneProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantiteUI>, ListeModeleQuantiteModule, ModeleQuantiteUIView>>(this.ModeleQuantiteUISelectionneProperty_Changing);
            ModeleQuantiteSelectionneProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<ListOfEntities<ModeleQuantiteUI>, ListeModeleQuantiteModule, ModeleQuantiteUIView>>(this.ModeleQuantiteUISelectionneProperty_Changed);
        }
        #endregion

        #region Evenements

        /// <summary>
        /// Evenement sur le changement de la sélection
        /// </summary>
        public event System.EventHandler<Lanlavik.ValueChangedEventArgs> ModeleActiviteSelectionneChanged;

        /// <summary>
        /// Methode appelée pour déclencher l'evenement sur le changement de la sélection
        /// </summary>
        /// <param name="e">ValueChangedEventArgs</param>
        protected void OnNoeudSelectionneChanged(Lanlavik.ValueChangedEventArgs e)
        {
            // With no subscriber the change is simply not reported.
            if (this.ModeleActiviteSelectionneChanged != null)
            {
                this.ModeleActiviteSelectionneChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// Evenement sur le changement de la valeur d'un objet
        /// </summary>
        public event System.EventHandler<Lanlavik.ValueChangingCancelEventArgs> ModeleQuantiteSelectionneChanging;

        /// <summary>
        /// Methode appelée pour déclencher l'evenement sur le changement de valeur d'un objet
        /// </summary>
        /// <param name="e">ValueChangingCancelEventArgs</param>
        protected void OnNoeudSelectionneChanging(Lanlavik.ValueChangingCancelEventArgs e)
        {
            // With no subscriber nothing can cancel, so the selection change goes through.
            if (this.ModeleQuantiteSelectionneChanging != null)
            {
                this.ModeleQuantiteSelectionneChanging.Invoke(this, e);
            }
        }

        private void ModeleQuantiteUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ModeleQuantiteUI, ModeleQuantiteUIView> e)
        {
            // Views rebuilt by network deserialization are left as they came; only views created
            // any other way are marked expanded here.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
			{
				return;
			}
		
            // This is what keeps every model node open in the tree, so its lines show without a
            // click.
            e.EntityView.EstNoeudDeveloppe = true;
        }

        /// <summary>
        /// Evénement lors de la modification de la sélection
        /// </summary>
        /// <param name="sender">Arbre séélectionné</param>
        /// <param name="e">Evénement</param>
        private void ModeleQuantiteUISelectionneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Lanlavik.Windows.Data.ListOfEntities<ModeleQuantiteUI>, ListeModeleQuantiteModule, ModeleQuantiteUIView> e)
        {
            // Subscribers get the current and proposed views, so they can compare them before
            // deciding to cancel.
            Lanlavik.ValueChangingCancelEventArgs args = new Lanlavik.ValueChangingCancelEventArgs(e.CurrentValue, e.ProposedValue);

            this.OnNoeudSelectionneChanging(args);

            // One subscriber setting Cancel is enough to keep the old selection; nothing here sets
            // CancelValue back to false.
            if (args.Cancel)
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Evénement après la modification de la sélection
        /// </summary>
        /// <param name="sender">Arbre séélectionné</param>
        /// <param name="e">Evénement</param>
        private void ModeleQuantiteUISelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ModeleQuantiteUI>, ListeModeleQuantiteModule, ModeleQuantiteUIView> e)
        {
            // The old and new selection are forwarded so listeners need not keep the previous
            // value themselves.
            Lanlavik.ValueChangedEventArgs args = new Lanlavik.ValueChangedEventArgs(e.OldValue, e.CurrentValue);

            this.OnNoeudSelectionneChanged(args);
        }
        #endregion
    }
}
