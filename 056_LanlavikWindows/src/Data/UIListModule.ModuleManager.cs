using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Classe de base des modules abstraits de consultation d'une liste d'entités.
    /// </summary>
    /// <remarks>
    /// Les classes dérivées de <c>UIListModule</c> ont vocation à proposer les mécanismes natifs 
    /// de consultation, de création, de modification et de suppression d'une liste d'entités.
    /// <para>Ces classes reprennent les mêmes principes que <see cref="UIEntityModule">UIEntityModule</see>, 
    /// avec cependant quelques fonctionnalités spécifiques supplémentaires pour répondre à la gestion 
    /// de listes d'éléments :</para>
    /// <list type="bullet">
    /// <item>
    /// <description>Une méthode de chargement globale supplémentaire sur un critère (<c>LoadByCriteria</c>)</description>
    /// </item>
    /// <item>
    /// <description>Option supplémentaire de gestion de sauvegarde d'un item de liste ansi que la saisine d'une confirmation de sauvegarde</description>
    /// </item>
    /// <item>
    /// <description>La propriété <see cref="CurrentItems">CurrentItems</see> pour connecter cette liste d'entité à un contrôle d'affichage de type liste.</description>
    /// </item>
    /// </list>
    /// </remarks>
    /// <completionlist cref="System.Windows.Controls.ListView" />
    /// <example>
    /// Cet exemple montre un <c>UIListModule</c> de consultation d'entité <c>Person</c> :
    /// <code lang="cs">
    /// public class UIPersonListModule : UIListModule&lt;Person, ViewModel.PersonView, UIPersonListModule.ModuleManager&gt;
    /// {
    ///     // Méhode globale de chargement de la liste d'entité par criatère du module
    ///     public override void LoadByCriteria()
    ///     {
    ///         // Charger la liste d'entités CurrentPersons
    ///         this.Manager.Wcf.Load();
    ///     }
    /// 
    ///     // Classe Manager représentant des méthodes d'appel de services Web
    ///     public class ModuleManager : UIListModuleManager
    ///     {
    ///         protected override void RegisterWcf()
    ///         {
    ///             this.Wcf.Instance = new SampleView();
    ///             // Définit CurrentItems comme la collection chargée dans le callback
    ///             this.Wcf.SetCurrentItems = (e) => { this.CurrentItems.LoadFrom(e.EntityResult); };
    /// 
    ///             this.Wcf.Initialize(() =&gt; this.Wcf.Instance.SamplePersonList_Initialize());
    ///             this.Wcf.Load(() =&gt; this.Wcf.Instance.SamplePersonList_Load());
    ///             this.Wcf.PostChanges(() =&gt; this.Wcf.Instance.SamplePersonList_Save());
    ///             this.Wcf.LoadCascading("PersonCode"
    ///                     , () =&gt; this.CurrentItems.Current.PersonCode
    ///                     , (v) =&gt; this.Wcf.Instance.SamplePersonList_CascadeLoad(v)));
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    public abstract class UIListModule<TEntity, TEntityView, TModuleManager> : UIModuleBase<ListOfEntities<TEntity>, TModuleManager>, IUIListModuleInternal
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TModuleManager : UIListModuleManager, new()
    {
        #region Constructor

        /// <summary>
        /// Initialise une nouvelle instance de la class <see cref="UIListModule&lt;TEntity, TEntityView, TModuleManager&gt;"/>.
        /// </summary>
        public UIListModule()
            : this(new UIModuleOption[0])
        { }

        /// <summary>
        /// Initialise une nouvelle instance de la class <see cref="UIListModule&lt;TEntity, TEntityView, TModuleManager&gt;" />.
        /// </summary>
        /// <param name="moduleOptions">The module options.</param>
        public UIListModule(params UIModuleOption[] moduleOptions)
            : base(moduleOptions)
        { }

        #endregion

        #region Static Fields

        /// <summary>
        /// Type-safe implementation de la property <see cref="CurrentItems"/>.
        /// Identifies the <see cref="CurrentItems"/> dependency property.
        /// </summary>
        public static readonly EntityListProperty<ListOfEntities<TEntity>, UIListModule<TEntity, TEntityView, TModuleManager>, TEntity, TEntityView> CurrentItemsProperty = new EntityListProperty<ListOfEntities<TEntity>, UIListModule<TEntity, TEntityView, TModuleManager>, TEntity, TEntityView>("CurrentItems");

        #endregion

        #region Private Methods

        /// <summary>
        /// Handler for the preview of a change of current item, attached only while ItemSaveMode is
        /// on. Setting e.Cancel to true keeps the user on the current record.
        /// </summary>
        private void CurrentItems_PreviewCurrentItemChange(object sender, System.ComponentModel.CurrentChangingEventArgs e)
        {
            TEntityView currentItem = this.CurrentItems.CurrentItem;
            bool currentItemIsEditing = false;
            bool currentItemIsCancelEditing = false;
            if (currentItem != null)
            {
                currentItemIsEditing = currentItem.IsEditing;
                currentItemIsCancelEditing = currentItem.IsCancelingEdit;
            }
            // The item-save check is skipped during a deferred end-edit on save, and while
            // deletions are pending. It is also skipped while the current item is cancelling its
            // edit, or while the list is removing a new item or several items, so those steps do
            // not raise a save prompt.
            if (!this.Manager.DefferedEndEditOnSaveExecuted &&
                this.DeletedEntities.Count == 0 &&
                (this.IsRecordable || currentItemIsEditing) &&
                !currentItemIsCancelEditing &&
                !this.CurrentItems.IsRemovingNewItem &&
                !this.CurrentItems.IsRemovingMultipleItems)
            {
                // A save is offered when the module is recordable or the item has real changes. An
                // item that is only in edit mode without changes has its edit cancelled instead.
                if (this.IsRecordable || ((OwnedEditableObjectBase)currentItem).IsModifying)
                {
                    // Yes is the default so that, without ItemSaveConfirm, the save runs with no
                    // dialog.
                    MessageBoxResult messageBoxResult = MessageBoxResult.Yes;
                    if (this.Options.Contains(UIListModuleOptions.ItemSaveConfirm))
                    {
                        messageBoxResult = DialogBox.ShowApplyUpdates(this.SaveRequestMessage);
                    }
                    switch (messageBoxResult)
                    {
                        case MessageBoxResult.No: // Ignorer les modifications
                            ((OwnedEditableObjectBase)currentItem).CancelEdit();
                            if (this.IsEditing)
                            {
                                base.CancelEdit();
                                ((IUIModuleInternal)this).ClearStates();
                            }
                            // Discarding changes always lets the navigation go through.
                            e.Cancel = false;
                            break;
                        case MessageBoxResult.Yes: // Prendre en compte les modifications
                            // Navigation is blocked when the save fails or leaves error-level
                            // violations, whether on the module or on its properties.
                            e.Cancel = !this.Manager.SaveExecutedDefault(this) || this.HasViolation(BusinessViolationLevel.Error) || this.HasPropertiesViolation(BusinessViolationLevel.Error);
                            if (this.Violations != null)
                            {
                                // Walking backwards lets RemoveAt run without shifting the indexes
                                // still to visit. Module violations move onto the current item so
                                // they stay shown on the record that failed.
                                for (int i = this.Violations.Count - 1; i >= 0; i--)
                                {
                                    this.CurrentItems.CurrentItem.Violations.Add(this.Violations[i]);
                                    this.Violations.RemoveAt(i);
                                }
                            }
                            break;
                        default: // Annuler la navigation
                            // Any other dialog answer, such as Cancel, keeps the user on the
                            // current record.
                            e.Cancel = true;
                            break;
                    }
                }
                else
                {
                    ((OwnedEditableObjectBase)currentItem).CancelEdit();
                    if (this.IsEditing)
                    {
                        base.CancelEdit();
                        ((IUIModuleInternal)this).ClearStates();
                    }
                }
            }
        }
        /// <summary>
        /// After the move, the module leaves edit mode, unless a save or a deferred end-edit is
        /// running, a new item is being removed, or the new current item is one being added.
        /// </summary>
        private void CurrentItems_CurrentItemChange(object sender, CurrentItemChangeEventArgs<TEntityView> e)
        {
            if (!this.Manager.DefferedEndEditOnSaveExecuted &&
                !this.Manager.IsBeingSaved &&
                !CurrentItems.IsRemovingNewItem &&
                e.NewCurrentItem != null &&
                !((UpdatableObjectBase)e.NewCurrentItem).IsAdding)
            {
                base.EndEdit();
                ((IUIModuleInternal)this).ClearStates();
            }
        }
        /// <summary>
        /// Deletion in item-save mode saves at once; the result goes to e.Success. Edit is opened
        /// first so the removal can still be cancelled.
        /// </summary>
        private void CurrentItems_DeletingItemsInternal(object sender, ExecutedEventArgs e)
        {
            //Commencer l'édition si elle n'est pas déjà commencée pour l'annulation de la suppression
            this.BeginEdit();
            if (this.CurrentItems.CurrentItem != null)
            {
                ((OwnedEditableObjectBase)this.CurrentItems.CurrentItem).CancelEdit();
            }
            e.Success = this.Manager.SaveExecutedDefault(this);
        }
        /// <summary>
        /// When the object to save is this module's entity or its collection, the current row's
        /// entity is substituted, so only that record is saved.
        /// </summary>
        private void OwnedEditableObjectBase_RequestObjectClone(object sender, ObjectToSaveEventArgs e)
        {
            if (this.Entity.Equals(e.ObjectToSave) || CurrentEntities.Equals(e.ObjectToSave))
            {
                // While the view's refresh is deferred, the current item is not used and null is
                // passed on.
                TEntityView current = CollectionViewHelper.GetIsRefreshDeferred(this.CurrentItems.InnerCollectionView) ? default(TEntityView) : CurrentItems.CurrentItem;
                if (current == null)
                {
                    e.ObjectToSave = current;
                }
                else
                {
                    e.ObjectToSave = current.Entity;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Appelé après l'affectation de l'entité courante et rattache la collection d'entités au module.
        /// </summary>
        internal override void AfterSetCurrent()
        {
            base.AfterSetCurrent();
            // The collection gets a back-reference to the module so LoadFrom can cancel the
            // module's edit.
            this.CurrentEntities.Module = this;
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Récupère la liste d'entités contenues dans l'entité <c>ListOfEntities</c>.
        /// </summary>
        protected EntityCollection<TEntity> CurrentEntities
        {
            get { return this.Entity.CurrentItems; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Liste d'entités (<c>EntityCollection</c>).
        /// </summary>
        System.ComponentModel.ICollectionView IUIListModuleInternal.CurrentItems
        {
            // The internal interface exposes the default WPF view of the list. This is what the
            // manager compares command parameters against.
            get { return CollectionViewSource.GetDefaultView(this.CurrentItems); }
        }

        /// <summary>
        /// Liste des entités (<see cref="ListView{TEntityView}"/>).
        /// </summary>
        /// <remarks>
        /// Cette propriété est chargée par méthode Chargement du module.
        /// </remarks>
        public ListView<TEntityView> CurrentItems
        {
            get { return this.GetValue<ListView<TEntityView>>(CurrentItemsProperty); }
        }

        /// <summary>
        /// Liste des entités modifiées.
        /// </summary>
        protected ReadOnlyCollection<TEntity> ModifiedEntities
        {
            get { return CurrentItemsProperty.GetModifiedItems(this.CurrentItems); }
        }

        /// <summary>
        /// Liste des entités ajoutées.
        /// </summary>
        protected ReadOnlyCollection<TEntity> AddedEntities
        {
            get { return CurrentItemsProperty.GetAddedItems(this.CurrentItems); }
        }

        /// <summary>
        /// Liste des entités supprimées.
        /// </summary>
        protected System.Collections.Generic.IList<TEntity> DeletedEntities
        {
            get { return CurrentItemsProperty.GetRemovedItems(this.CurrentItems); }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the <see cref="Windows.Data.UIModuleBase{TEntity, TModuleManager}.OptionsChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.UIModuleOptionsChangedEventArgs"/> instance containing the event data.</param>
        protected override void OnOptionsChanged(UIModuleOptionsChangedEventArgs e)
        {
            base.OnOptionsChanged(e);
            if (e.Option == UIListModuleOptions.ItemSaveMode)
            {
                if (e.Action == UIModuleOptionsChangedAction.Add)
                {
                    // Item-save mode defers removals and stops refreshes on cancel-edit. It hooks
                    // deletion, navigation and save requests. The Remove branch below must undo
                    // each step in the same way.
                    this.CurrentItems.IsRemovalDefferedInternal = true;
                    this.CurrentItems.CanRefreshOnCancelEdit = false;
                    this.CurrentItems.DeletingItemsInternal += new System.EventHandler<ExecutedEventArgs>(this.CurrentItems_DeletingItemsInternal);
                    this.CurrentItems.PreviewCurrentItemChangeInternal += this.CurrentItems_PreviewCurrentItemChange;
                    // This subscribes to an event on the static property, so it is shared by every
                    // module of this generic type.
                    CurrentItemsProperty.CurrentItemChange += this.CurrentItems_CurrentItemChange;

                    // RequestObjectToSave is static. The handler stays referenced until the option
                    // is removed, which keeps this module alive.
                    OwnedEditableObjectBase.RequestObjectToSave += this.OwnedEditableObjectBase_RequestObjectClone;
                }
                else if (e.Action == UIModuleOptionsChangedAction.Remove)
                {
                    this.CurrentItems.IsRemovalDefferedInternal = false;
                    this.CurrentItems.CanRefreshOnCancelEdit = true;
                    this.CurrentItems.DeletingItemsInternal -= new System.EventHandler<ExecutedEventArgs>(this.CurrentItems_DeletingItemsInternal);
                    this.CurrentItems.PreviewCurrentItemChangeInternal -= this.CurrentItems_PreviewCurrentItemChange;
                    CurrentItemsProperty.CurrentItemChange -= this.CurrentItems_CurrentItemChange;

                    OwnedEditableObjectBase.RequestObjectToSave -= this.OwnedEditableObjectBase_RequestObjectClone;
                }
            }
        }

        /// <summary>
        /// Execute les traitements avant la sauvegarde et retourne <c>Vrai</c> si le traitement peut se poursuivre.
        /// </summary>
        /// <returns>Retourne <c>True</c> si la sauvegarde peut se poursuivre, <c>False</c> pour l'inverse.</returns>
        protected override bool BeforeSaveExecuted()
        {
            bool result = base.BeforeSaveExecuted();
            // Before saving, the pending edit on the list is committed. A failure is shown and
            // stops the save.
            if (result && this.CurrentItems.CurrentItem != null)
            {
                result = UIModuleManager.ShowExceptionOnAction(() =>
                { ((OwnedEditableObjectBase)this.CurrentItems).EndEdit(); return true; });
            }
            return result;
        }

        /// <summary>
        /// Execute l'annulation de la modification de l'objet.
        /// </summary>
        protected override void CancelEditInternal()
        {
            // Cancel on a newly added current item removes it, but only when the list is not
            // editing. The removal happens before the base cancel.
            if (!this.CurrentItems.IsEditing && this.CurrentItems.Count > 0 && this.CurrentItems.CurrentItem != null &&
                    (this.CurrentItems.CurrentItem.IsAdding || this.CurrentItems.CurrentItem.IsAdded))
            {
                this.CurrentItems.Remove(this.CurrentItems.CurrentItem);
            }
            base.CancelEditInternal();
        }

        #endregion
    }
}
