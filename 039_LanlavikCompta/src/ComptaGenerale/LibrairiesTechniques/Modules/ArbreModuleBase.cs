/*
 * Base for list modules whose items are nodes and where one node view is selected at a time. The
 * selection is held in the NoeudSelectionne view property. The Precedent and Suivant commands move
 * the selection one position back or forward in CurrentItems. Each change of the selection goes
 * first to NoeudSelectionneChanging, whose subscribers may cancel it, and then to
 * NoeudSelectionneChanged. Nodes are loaded with ChargerArbre, and handler lookups go to the owner
 * module set by InitializeModuleOwner.
 */
namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    public abstract class ArbreModuleBase<TSelf, TNoeud, TNoeudView> : UIListModule<TNoeud, TNoeudView>
       where TSelf : ArbreModuleBase<TSelf, TNoeud, TNoeudView>, new()
       where TNoeud : class, new()
       where TNoeudView : EntityViewBase<TNoeud>
    {
        #region DESCRIPTION

        /// <summary>
        /// Hides the inherited Description with one typed on the concrete module TSelf, created
        /// with private scope.
        /// </summary>
        internal static readonly new ObjectDescription<TSelf> Description = new ObjectDescription<TSelf>(ObjectScope.Private);

        #endregion

        #region CONSTRUCTEURS

        /// <summary>
        /// Stays null until InitializeModuleOwner is called, and ParentHandlersRepository returns
        /// null in that case.
        /// </summary>
        private IUIModule _moduleOwner;

        /// <summary>
        /// The as cast also gives null when the owner does not implement IHandlersRepository, so no
        /// parent repository is used.
        /// </summary>
        protected override IHandlersRepository ParentHandlersRepository { get { return this._moduleOwner as IHandlersRepository; } }

        public void InitializeModuleOwner(IUIModule module)
        {
            this._moduleOwner = module;
        }
        protected ArbreModuleBase()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The handlers are attached to the static property descriptions, so every instance
            // is called for each change; each handler acts only on its own module.
            NoeudSelectionneProperty.Changing += this.NoeudSelectionneProperty_Changing;
            NoeudSelectionneProperty.Changed += this.NoeudSelectionneProperty_Changed;
        }

        #endregion

        #region PROPRIETES

        public static readonly ViewValueProperty<TSelf, TNoeudView> NoeudSelectionneProperty = new ViewValueProperty<TSelf, TNoeudView>("NoeudSelectionne");

        public TNoeudView NoeudSelectionne
        {
            get { return base.GetValue(NoeudSelectionneProperty); }
            set { base.SetValue(NoeudSelectionneProperty, value); }
        }

        #region Commnande Precedent

        public static readonly ViewCommandProperty<TSelf> PrecedentCommandProperty = new ViewCommandProperty<TSelf>(
            "PrecedentCommand",
            PrecedentCommandProperty_Execute,
            PrecedentCommandProperty_CanExecute);

        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand PrecedentCommand
        {
            get
            {
                return base.GetValue(PrecedentCommandProperty);
            }
        }

        /// <summary>
        /// Sets CanExecute to true only when the list holds more than one item and
        /// VisualCurrentPosition is above 1, so there is an item before the current one.
        /// </summary>
        private static void PrecedentCommandProperty_CanExecute(object sender,
                                                                ViewCommandCanExecuteEventArgs<TSelf> e)
        {
            if (e.EntityView.CurrentItems.Count > 1
                && e.EntityView.CurrentItems.VisualCurrentPosition > 1)
            {
                e.CanExecute = true;
            }
        }

        private static void PrecedentCommandProperty_Execute(object sender,
                                                             ViewCommandExecutedEventArgs<TSelf> e)
        {
            // The target is found from the selected node's index in CurrentItems, not from the
            // position checked in CanExecute. For example, a selected index of 2 selects
            // CurrentItems[1].
            int indexActuel = e.EntityView.CurrentItems.IndexOf(e.EntityView.NoeudSelectionne) ;
            e.EntityView.NoeudSelectionne = e.EntityView.CurrentItems[indexActuel - 1];
        }

        #endregion

        #region Commande Suivant

        public static readonly ViewCommandProperty<TSelf> SuivantCommandProperty = new ViewCommandProperty<TSelf>(
            "SuivantCommand",
            SuivantCommandProperty_Execute,
            SuivantCommandProperty_CanExecute);

        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand SuivantCommand
        {
            get
            {
                return base.GetValue(SuivantCommandProperty);
            }
        }

        /// <summary>
        /// Sets CanExecute to true only when the list holds more than one item and
        /// VisualCurrentPosition is below Count. For example, with a count of 3 and a position of
        /// 2, the check 2 &lt; 3 passes.
        /// </summary>
        private static void SuivantCommandProperty_CanExecute(object sender,
                                                              ViewCommandCanExecuteEventArgs<TSelf> e)
        {
            if (e.EntityView.CurrentItems.Count > 1
                && e.EntityView.CurrentItems.VisualCurrentPosition < e.EntityView.CurrentItems.Count)
            {
                e.CanExecute = true;
            }
        }

        private static void SuivantCommandProperty_Execute(object sender,
                                                           ViewCommandExecutedEventArgs<TSelf> e)
        {
            // Moves the selection to the next item after the selected node's index. For example, a
            // selected index of 1 selects CurrentItems[2].
            int indexActuel = e.EntityView.CurrentItems.IndexOf(e.EntityView.NoeudSelectionne);
            e.EntityView.NoeudSelectionne = e.EntityView.CurrentItems[indexActuel + 1];
        }

        #endregion

        #endregion

        #region EVENEMENTS

        protected void OnNoeudSelectionneChanged(NoeudSelectionneChangedEventArgs<TNoeudView> e)
        {
            if (this.NoeudSelectionneChanged != null)
            {
                this.NoeudSelectionneChanged(this, e);
            }
        }

        public event EventHandler<NoeudSelectionneChangedEventArgs<TNoeudView>> NoeudSelectionneChanged;

        protected void OnNoeudSelectionneChanging(NoeudSelectionneChangingEventArgs<TNoeudView> e)
        {
            if (this.NoeudSelectionneChanging != null)
            {
                this.NoeudSelectionneChanging(this, e);
            }
        }

        public event EventHandler<NoeudSelectionneChangingEventArgs<TNoeudView>> NoeudSelectionneChanging;

        private void NoeudSelectionneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<TNoeud>, TSelf, TNoeudView> e)
        {
            if (e.EntityView != this) return;

            // Converts the property's current and proposed values into the module's own event
            // arguments, so subscribers see the old node and the new node.
            NoeudSelectionneChangingEventArgs<TNoeudView> noeudSelectionneChangingEventArgs = new NoeudSelectionneChangingEventArgs<TNoeudView>(e.CurrentValue, e.ProposedValue);
            this.OnNoeudSelectionneChanging(noeudSelectionneChangingEventArgs);

            // If any subscriber set Cancel, the property change is marked as cancelled through
            // CancelValue.
            if (noeudSelectionneChangingEventArgs.Cancel == true)
            {
                e.CancelValue = true;
            }
        }

        private void NoeudSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<TNoeud>, TSelf, TNoeudView> e)
        {
            if (e.EntityView != this) return;

            // Raised after the change, with the previous value and the value now in effect.
            NoeudSelectionneChangedEventArgs<TNoeudView> noeudSelectionneChangedEventArgs = new NoeudSelectionneChangedEventArgs<TNoeudView>(e.OldValue, e.CurrentValue);
            this.OnNoeudSelectionneChanged(noeudSelectionneChangedEventArgs);
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Fills CurrentEntities from the given list. It is the only loading entry point shown
        /// here.
        /// </summary>
        public void ChargerArbre(System.Collections.Generic.List<TNoeud> listeNoeuds)
        {
            this.CurrentEntities.LoadFrom(listeNoeuds);
        }

        #endregion
    }
}
