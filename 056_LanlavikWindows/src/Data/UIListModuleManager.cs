using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Manager des modules de consultation de liste d'entités <see cref="UIListModule&lt;TEntity, TEntityView, TModuleManager&gt;"/>.
    /// </summary>
    /// <example>
    /// <code lang="cs">
    /// public class UIPersonListModule : UIListModule&lt;Person, ViewModel.PersonView, UIPersonListModule.ListModuleManager&gt;
    ///     {
    ///         public override void LoadByCriteria()
    ///         {
    ///             this.Manager.Wcf.Load();
    ///         }
    ///     
    ///         public class ListModuleManager : UIListModuleManager
    ///         {
    ///             protected override void RegisterWcf()
    ///             {
    ///                 this.Wcf.Instance = new SampleView();
    ///                 this.Wcf.SetCurrentItems = (e) => { this.CurrentItems.LoadFrom(e.EntityResult); };
    ///     
    ///                 this.Wcf.Initialize(() =&gt; this.Wcf.Instance.SamplePersonList_Initialize());
    ///                 this.Wcf.Load(() =&gt; this.Wcf.Instance.SamplePersonList_Load());
    ///                 this.Wcf.PostChanges(() =&gt; this.Wcf.Instance.SamplePersonList_Save());
    ///                 this.Wcf.LoadCascading("PersonCode"
    ///                         , () =&gt; this.CurrentItems.Current.PersonCode
    ///                         , (v) =&gt; this.Wcf.Instance.SamplePersonList_CascadeLoad(v)));
    ///             }
    ///         }
    ///     }
    /// </code>
    /// </example>
    /// <seealso cref="UIModuleManager"/>
    public class UIListModuleManager : UIModuleManager
    {
        #region Private Field
        /// <summary>
        /// Reference on interface interne de <see cref="UIListModule{TEntity, TEntityView, TModuleManager}"/>
        /// </summary>
        private IUIListModuleInternal _uiListModule;
        #endregion

        #region Private Properties

        /// <summary>
        /// Récupère l'interface interne du <see cref="UIListModule&lt;TEntity, TEntityView, TModuleManager&gt;"/> lié.
        /// </summary>
        private IUIListModuleInternal UIListModule
        {
            get
            {
                // The cast is done once and then cached. UIModule must already be set on first
                // use.
                if (this._uiListModule == null)
                {
                    this._uiListModule = (IUIListModuleInternal)this.UIModule;
                }
                return this._uiListModule;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Méthode de récupẻration d'objet à utiliser pour encapsuler les traitements génériques.
        /// </summary>
        /// <param name="parameter">Objet sur lequel vérifier si les traitements doivent s'appliquer.</param>
        /// <returns></returns>
        protected override object GetObjectHandled(object parameter)
        {
            if (this.IsManagedByThisManager(parameter))
            {
                return this.UIListModule.CurrentItems;
            }
            return base.GetObjectHandled(parameter);
        }

        /// <summary>
        /// Identifie si la cible est gérée par cette instance de <see cref="UIListModuleManager"/>.
        /// </summary>
        /// <param name="parameter">
        /// Cible du traitement.
        /// </param>
        /// <returns>
        /// Retourne vrai si la cible est gérée par cette instance de <see cref="UIListModuleManager"/>.
        /// </returns>
        /// <altname>IsManagedByThisManager</altname>
        protected override bool IsManagedByThisManager(object parameter)
        {
            // The parameter also counts as managed when its default WPF view is this module's list
            // view. This lets a bound collection or control target the manager.
            var result = base.IsManagedByThisManager(parameter);
            if (!result)
            {
                var defaultView = CollectionViewSource.GetDefaultView(parameter);
                result = this.UIListModule.CurrentItems.Equals(defaultView);
            }
            return result;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Execute le traitement par défaut de suppression
        /// </summary>
        /// <returns>Retourne <c>Vrai</c> en cas de succès du traitement, <c>Faux</c> pour un échec</returns>
        /// <exception cref="IsAddingException">The save or cancel operations are in progress</exception>
        protected override bool OnDeleteExecuted(ExecutedEventArgs e)
        {
            bool result = base.OnDeleteExecuted(e);
            // In item-save mode, a delete on this list is handled here even after the base has
            // run.
            if (this.UIListModule.Options.Contains(UIListModuleOptions.ItemSaveMode))
            {
                if (this.IsManagedByThisManager(e.Parameter))
                {
                    var currentItem = this.UIListModule.CurrentItems.CurrentItem;

                    this.DeleteExecutedDefault(e.Parameter);
                    // When the delete moved to another current item, the module's edit is ended
                    // and its states are cleared. This matches what a navigation does.
                    if (this.UIListModule.IsEditing && !(currentItem == this.UIListModule.CurrentItems.CurrentItem))
                    {
                        ((System.ComponentModel.IEditableObject)this.UIListModule).EndEdit();
                        this.UIListModule.ClearStates();
                    }
                    //Result est déjà à vrai si pas d'erreur car OnDeleteExecuted est exclusif de ce contexte
                    return true;
                }
            }
            return result;
        }

        #endregion

        #region Load

        /// <summary>
        /// Teste si la commande Load est autorisée
        /// </summary>
        /// <returns>Retourne <c>Vrai</c> si la commande est autorisée, <c>Faux</c> sinon</returns>
        protected override bool OnLoadCanExecute(object parameter)
        {
            // Load is always allowed, even when there are unsaved changes.
            return true;
        }

        /// <summary>
        /// Evénement déclenché à l'exécution de la commande Load
        /// </summary>
        public event EventHandler<ExecutedEventArgs> LoadExecuted;

        /// <summary>
        /// Execute le traitement de la commande Load
        /// </summary>
        /// <returns>Retourne <c>Vrai</c> en cas de succès du traitement de la commande Load, <c>Faux</c> en cas d'échec de la commande</returns>
        protected override bool OnLoadExecuted(ExecutedEventArgs e)
        {
            return this.LoadExecutedDefault(e.Parameter);
        }

        /// <summary>
        /// Execute le traitement par défaut de la commande Load
        /// </summary>
        /// <returns>Retourne <c>Vrai</c> en cas de succès du traitement de la commande Load, <c>Faux</c> en cas d'échec</returns>
        public bool LoadExecutedDefault(object sender)
        {
            ExecutedEventArgs e = new ExecutedEventArgs(this.UIModule);
            LaunchExecutedEvent(this.LoadExecuted, "LoadExecuted", sender, e);

            // On a successful load, a leftover edit state is cleared so the fresh data is not seen
            // as modified.
            if (e.Success)
            {
                var uiModule = (IUIModuleInternal)this.UIModule;
                if (((Lanlavik.Data.IEditableObject)uiModule).IsEditing)
                {
                    uiModule.ClearStates();
                }
                return true;
            }

            return false;
        }

        #endregion

        #region SaveChange

        /// <summary>
        /// Indication de possibilité d'exécution de la commande post
        /// </summary>
        protected override bool OnPostCanExecute(object parameter)
        {
            if (this.IsManagedByThisManager(parameter))
            {
                // Post and cancel on this list are allowed only while the module is recordable.
                return this.UIListModule.IsRecordable;
            }
            return base.OnPostCanExecute(parameter);
        }

        /// <summary>
        /// Appel le traitement gérant la commande Post du cycle de vie (OnPostExecution)
        /// </summary>
        protected override bool OnPostExecuted(ExecutedEventArgs e)
        {
            if (this.IsManagedByThisManager(e.Parameter))
            {
                // The result of the save is ignored; Post on this list always reports success.
                this.SaveExecutedDefault(this.UIModule);
                return true;
            }

            return base.OnPostExecuted(e);
        }

        #endregion

        #region Cancel

        /// <summary>
        /// Indication de possibilité d'exécution de la commande annul les palettes de saisie
        /// </summary>
        protected override bool OnCancelCanExecute(object parameter)
        {
            if (this.IsManagedByThisManager(parameter))
            {
                return this.UIListModule.IsRecordable;
            }
            return base.OnCancelCanExecute(parameter);
        }

        /// <summary>
        /// Appel le traitement gérant la commande annul des palettes de saisie
        /// </summary>
        protected override bool OnCancelExecuted(ExecutedEventArgs e)
        {
            if (this.IsManagedByThisManager(e.Parameter))
            {
                this.UIListModule.CancelEdit();
                // The cancel succeeds only if the module has left edit mode.
                return !this.UIListModule.IsEditing;
            }
            return base.OnCancelExecuted(e);
        }
        #endregion

        #region CanExecutes
        /// <summary>
        /// Teste si la commande Delete est autorisée
        /// </summary>
        /// <returns>Retourne <c>Vrai</c> si la commande est autorisée, <c>Faux</c> sinon</returns>
        protected override bool OnDeleteCanExecute(object parameter)
        {
            if (this.IsManagedByThisManager(parameter))
            {
                // Delete rights are checked against the list's view, whatever the parameter was.
                parameter = this.UIListModule.CurrentItems;
            }
            return base.OnDeleteCanExecute(parameter);
        }
        #endregion
    }
}
