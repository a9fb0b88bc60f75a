/*
 * Adapter that lets a lookup manager drive a module whose display is left to the subclass through
 * the abstract Show. Its many explicit interface members forward to protected virtual or abstract
 * hooks. Most state lives in the current manager: params, nullability, multi-selection and the
 * uncommitted selected keys are all read from it, so CurrentManager must be set before nearly any
 * member is used. Text-to-item, key-to-item and Show first call CallInitialize with a matching
 * trigger and then the subclass hook. Search and Filter are wrapped in begin and end trace calls.
 * Selection edits update FastSelectedKeys and the manager's list together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    ///  Classe qui a pour but de publier un lookup qui est enregistrée dans le lookupManager
    ///     
    /// la classe ExternalLookupModule a pour but d'implementer la partie Module du LookupManager
    /// le Manager quand à lui implementera la partie graphique (container...).
    /// </summary>

    public abstract class ExternalLookupModule<TSelf, TEntity, TKey, TParams>
        : IExternalLookupModule<TKey, TEntity>
        , IExternalLookupModule
        , ILookupModule
        , ILookupEventOwner
        , IObjectProviderOwner
        , IObjectProvider
        , ISearchResolver
        , IFilterResolver
        , ILookupModule<TKey, TEntity>
        , IInternalLookupModule
        where TSelf : ExternalLookupModule<TSelf, TEntity, TKey, TParams>, new()
        where TEntity : class
        where TParams : class,new()
    {
        #region Properties

        /// <summary>
        /// No empty entity is provided here, and EmptyEntity is always null.
        /// </summary>
        object ILookupModule.EmptyEntity
        {
            get { return null; }
        }
        Type ILookupModule.KeyType
        {
            get { return typeof(TKey); }
        }
        /// <summary>
        /// This module keeps no item list, so Items is always null.
        /// </summary>
        IList ILookupModule.Items
        {
            get { return null; }
        }
        Type ILookupModule.ItemType
        {
            get { return typeof(TEntity); }
        }
        /// <summary>
        /// Read from the manager on each access, so it follows changes made there.
        /// </summary>
        protected bool IsMultiSelection
        {
            get
            {
                return _currentManager.IsMultiSelection;
            }

        }
        bool ILookupModule.IsMultiSelection
        {
            get
            {
                return this.IsMultiSelection;
            }
        }

        protected bool IsNullable
        {
            get { return this.CurrentLookupManager.IsNullable; }
        }

        bool ILookupModule.IsNullable
        {
            get
            {
                return this.IsNullable;
            }
        }

        /// <summary>
        /// Returns the manager's uncommitted list itself, so edits through this property are edits
        /// to the manager's list.
        /// </summary>
        IList ILookupModule.SelectedKeys
        {
            get { return this.CurrentLookupManager.UncommitedSelectedKeys; }
        }

        FastCollection _fastSelectedKeys = null;
        /// <summary>
        /// Built once, on first use, from the manager current at that moment, and never rebuilt
        /// even if CurrentManager changes later.
        /// </summary>
        FastCollection IInternalLookupModule.FastSelectedKeys
        {
            get
            {
                if (this._fastSelectedKeys == null)
                {
                    this._fastSelectedKeys = new FastCollection(this.CurrentLookupManager.UncommitedSelectedKeys, false);
                }
                return this._fastSelectedKeys;
            }
        }

        /// <summary>
        /// Clears the fast collection and then the manager's list. The add and remove methods below
        /// likewise always touch both, fast collection first, to keep them in step.
        /// </summary>
        void IInternalLookupModule.ClearSelectedKeys()
        {
            ((IInternalLookupModule)this).FastSelectedKeys.Clear();
            ((ILookupModule)this).SelectedKeys.Clear();
        }

        void IInternalLookupModule.AddToSelectedKeys(object objectToAdd)
        {
            ((IInternalLookupModule)this).FastSelectedKeys.Add(objectToAdd);
            ((ILookupModule)this).SelectedKeys.Add(objectToAdd);
        }

        void IInternalLookupModule.RemoveFromSelectedKeys(object objectToRemove)
        {
            ((IInternalLookupModule)this).FastSelectedKeys.Remove(objectToRemove);
            ((ILookupModule)this).SelectedKeys.Remove(objectToRemove);
        }



        /// <summary>
        /// Builds a new array on each read. The cast expects the manager's list to implement
        /// IList&lt;TKey&gt;, as the ObservableCollection&lt;TKey&gt; from
        /// InitializeUncommitedSelection does.
        /// </summary>
        protected TKey[] SelectedKeys
        {
            get { return (((ILookupModule)this).SelectedKeys as IList<TKey>).ToArray(); }
        }

        /// <summary>
        /// Returns the first selected key, or DefaultKey when nothing is selected. For an int key
        /// with an empty selection, this gives 0.
        /// </summary>
        protected TKey SelectedKey
        {
            get
            {
                ILookupModule module = (ILookupModule)this;
                if (module.SelectedKeys.Count == 0)
                    return (TKey)module.DefaultKey;
                return (TKey)module.SelectedKeys[0];
            }
        }
        object ILookupModule.DefaultKey
        {
            get { return default(TKey); }
        }
        /// <summary>
        /// Null when the manager's kind is not an ExternalLookupKind.
        /// </summary>
        public ExternalLookupKind CurrentKind
        {
            get
            {
                return ((ILookupModule)this).CurrentManager.Kind as ExternalLookupKind;
            }
        }

        LookupKindBase ILookupModule.CurrentKind
        {
            get { return this.CurrentKind; }
        }

        LookupManagerBase ILookupModule.CurrentManager
        {
            get { return this.CurrentLookupManager; }
            set { this.CurrentLookupManager = value; }
        }

        private LookupManagerBase _currentManager;
        /// <summary>
        /// The setter ignores assignment of the reference already held.
        /// </summary>
        LookupManagerBase CurrentLookupManager
        {
            get
            {
                return this._currentManager;
            }
            set
            {
                if (this._currentManager == value)
                    return;
                this._currentManager = value;
            }
        }

        /// <summary>
        /// Stored on the manager, not here. Reading gives null when the manager's params are not a
        /// TParams.
        /// </summary>
        public TParams Params
        {
            get
            {
                return this.CurrentLookupManager.Params as TParams;
            }
            set
            {
                this.CurrentLookupManager.Params = value;
            }
        }
        public void RaiseParamsChanged()
        {
        }


        #region ParamsType

        /// <summary>
        /// Static, so each closed generic type reports its own TParams.
        /// </summary>
        public static Type ParamsType
        {
            get { return typeof(TParams); }
        }

        #endregion
        #endregion

        #region LookupEvents

        /// <summary>
        /// Resolved through LookupEventsProviderHelper for this TSelf and TParams on every read.
        /// </summary>
        public static LookupEvents<TSelf, TParams> LookupEvents
        {
            get
            {
                return LookupEventsProviderHelper.GetEvents<TSelf, TParams>();
            }
        }

        #endregion

        #region Close

        /// <summary>
        /// Default hook does nothing. It is reached through IExternalLookupModule.Close.
        /// </summary>
        protected virtual void Close()
        {
        }

        void IExternalLookupModule.Close()
        {
            this.Close();
        }
        #endregion

        #region Show

        /// <summary>
        /// Méthode appelée pour afficher un lookup visible sous la forme d'un dialog surchargée par une interface (pour le gérer sans savoir son type physique)
        /// </summary>
        /// <returns></returns>
        bool IExternalLookupModule.Show()
        {
            ((ILookupModule)this).CurrentManager.CallInitialize(InitializeTrigger.LoadEntities);
            // The manager has been initialized with the LoadEntities trigger before Show runs, and
            // Show's result is passed back unchanged.
            return this.Show();
        }

        /// <summary>
        /// Subclasses display their own UI here and return the outcome as a bool.
        /// </summary>
        protected abstract bool Show();
        
        #endregion

        #region OnShow
        void IExternalLookupModule.OnShowing(CancelEventArgs e)
        {
            this.OnShowing(e);
        }

        /// <summary>
        /// By default the showing goes ahead: Cancel is set to false, which also overrides a true
        /// set earlier on the same args.
        /// </summary>
        protected virtual void OnShowing(CancelEventArgs e)
        {
            e.Cancel = false;
        }
        #endregion
        #region Initialize

        void ILookupModule.OnInitialize(InitializeTrigger trigger, ref object param)
        {
            this.OnInitialize(trigger, ref param);
        }

        /// <summary>
        /// Default leaves param unchanged. Overrides may replace it through the ref argument.
        /// </summary>
        protected virtual void OnInitialize(InitializeTrigger trigger, ref object param)
        {
        }

        #endregion

        #region Data changes events

        public void SynchronizeSelection()
        {
        }

        #endregion

        #region Conversion

        protected abstract string EntityToText(TEntity entity);

        protected abstract TEntity TextToEntity(string text);

        protected abstract TEntity KeyToEntity(TKey key);

        /// <summary>
        /// Non-generic entry: casts the item to TEntity, so other types throw while null passes,
        /// then routes through the generic interface to EntityToText.
        /// </summary>
        string ILookupModule.ItemToText(object item)
        {
            return ((ILookupModule<TKey, TEntity>)this).ItemToText((TEntity)item);
        }
        string ILookupModule<TKey, TEntity>.ItemToText(TEntity item)
        {
            return this.EntityToText(item);
        }

        string ILookupModule.ItemToLongText(object item)
        {
            return ((ILookupModule<TKey, TEntity>)this).ItemToLongText((TEntity)item);
        }
        string ILookupModule<TKey, TEntity>.ItemToLongText(TEntity item)
        {
            return this.EntityToLongText(item);
        }
        /// <summary>
        /// A null entity gives DefaultKey. Otherwise the key comes from EntityKey.GetKey and is
        /// cast to TKey.
        /// </summary>
        protected virtual TKey EntityToKey(TEntity entity)
        {
            if (entity == null)
                return (TKey)((ILookupModule)this).DefaultKey;
            return (TKey)EntityKey.GetKey(entity);
        }

        object ILookupModule.ItemToKey(object item)
        {
            return ((ILookupModule<TKey, TEntity>)this).ItemToKey((TEntity)item);
        }

        TKey ILookupModule<TKey, TEntity>.ItemToKey(TEntity item)
        {
            TraceLookup.EntityToKey(this, item);
            return this.EntityToKey(item);
        }


        /// <summary>
        /// Long text falls back to the short text unless overridden.
        /// </summary>
        protected virtual string EntityToLongText(TEntity entity)
        {
            return this.EntityToText(entity);
        }

        object ILookupModule.TextToItem(string text)
        {
            return ((ILookupModule<TKey, TEntity>)this).TextToItem(text);
        }


        /// <summary>
        /// Initializes the manager with TextToEntity before asking the subclass, just as KeyToItem
        /// does with KeyToEntity. ItemToText and ItemToKey have no such step.
        /// </summary>
        TEntity ILookupModule<TKey, TEntity>.TextToItem(string text)
        {
            ((ILookupModule)this).CurrentManager.CallInitialize(InitializeTrigger.TextToEntity);
            return this.TextToEntity(text);
        }

        object ILookupModule.KeyToItem(object key)
        {
            return ((ILookupModule<TKey, TEntity>)this).KeyToItem((TKey)key);
        }

        TEntity ILookupModule<TKey, TEntity>.KeyToItem(TKey key)
        {
            ((ILookupModule)this).CurrentManager.CallInitialize(InitializeTrigger.KeyToEntity);
            return this.KeyToEntity(key);
        }

        object ILookupModule.UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e)
        {
            return ((ILookupModule<TKey, TEntity>)this).UnknownValueToNewItem(text, e);
        }

        TEntity ILookupModule<TKey, TEntity>.UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e)
        {
            TraceLookup.UnknownValueToNewEntity(this, text);
            return this.UnknownValueToNewEntity(text, e);
        }
        /// <summary>
        /// The two overloads chain: the args overload defers to the text-only one, whose default
        /// returns null. Override either one to build an entity from unknown text.
        /// </summary>
        protected virtual TEntity UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            return this.UnknownValueToNewEntity(text);
        }

        protected virtual TEntity UnknownValueToNewEntity(string text)
        {
            return default(TEntity);
        }

        /// <summary>
        /// Uses as rather than a cast, so an item of another type reaches SaveNewEntity as null
        /// instead of throwing.
        /// </summary>
        void ILookupModule.SaveNewItem(object item)
        {
            ((ILookupModule<TKey, TEntity>)this).SaveNewItem(item as TEntity);
        }
        void ILookupModule<TKey, TEntity>.SaveNewItem(TEntity view)
        {
            TraceLookup.SaveNewEntity(this, view);
            this.SaveNewEntity(view);
        }
        /// <summary>
        /// Default does nothing with the new entity.
        /// </summary>
        protected virtual void SaveNewEntity(TEntity newEntity)
        { }
        #endregion

        #region protected Selection propriétés

        protected int GetSelectionCount()
        {
            return LookupModuleHelper.GetSelectionCount<TKey>(this);
        }
        protected bool GetIsSelectedKey(TKey key)
        {
            return LookupModuleHelper.GetIsSelectedKey<TKey>(this, key);
        }

        /// <summary>
        /// Private, so subclasses change selection only through AddSelection and RemoveSelection,
        /// which both funnel into LookupModuleHelper.SetIsSelectedKey.
        /// </summary>
        private void SetIsSelectedKey(TKey key, bool value)
        {
            LookupModuleHelper.SetIsSelectedKey<TKey>(this, key, value);
        }

        protected void ClearSelection()
        {
            ((IInternalLookupModule)this).ClearSelectedKeys();
        }

        protected void AddSelection(TKey key)
        {
            this.SetIsSelectedKey(key, true);
        }

        /// <summary>
        /// Applies the single-key overload to each key in order.
        /// </summary>
        protected void AddSelection(IEnumerable<TKey> keys)
        {
            foreach (TKey key in keys)
            {
                this.AddSelection(key);
            }
        }

        protected void RemoveSelection(TKey key)
        {
            this.SetIsSelectedKey(key, false);
        }

        protected void RemoveSelection(IEnumerable<TKey> keys)
        {
            foreach (TKey key in keys)
            {
                this.RemoveSelection(key);
            }
        }

        /// <summary>
        /// Copies the values into a List&lt;TKey&gt;. Null gives an empty list, and an element of
        /// another type throws from IList.Add.
        /// </summary>
        IList ILookupModule.InitializeSelection(IEnumerable values)
        {
            IList keys = new List<TKey>();
            if (values != null)
            {
                foreach (object obj in values)
                {
                    keys.Add(obj);
                }
            }
            return keys;
        }

        /// <summary>
        /// Returns a fresh, empty ObservableCollection&lt;TKey&gt;, so changes to the uncommitted
        /// selection raise collection notifications.
        /// </summary>
        IList ILookupModule.InitializeUncommitedSelection()
        {
            return new System.Collections.ObjectModel.ObservableCollection<TKey>();
        }

        #endregion

        #region Context propriétés & méthodes
        /// <summary>
        /// Delegates to the lazily created ObjectContext below.
        /// </summary>
        public T InstanceFor<T>(IObjectDescription<T> description)
            where T : class
        {
            return ((IObjectProviderOwner)this).Context.InstanceFor<T>(description);
        }

        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProviderOwner)this).Context.TranslateFor(refDescription, bindedDescription);
        }
        ObjectContext _context;
        /// <summary>
        /// Created on first access with this module as owner, then reused for the module's
        /// lifetime.
        /// </summary>
        ObjectContext IObjectProviderOwner.Context
        {
            get
            {
                if (this._context == null)
                {
                    this._context = new ObjectContext(this);
                }
                return this._context;
            }
        }
        #endregion

        #region IInternalLookupModule Members

        /// <summary>
        /// Always reports false, and assignments are ignored.
        /// </summary>
        bool IInternalLookupModule.DeferRemoveSelectedKeys
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        #endregion

        #region ILookupModule Members

        void ILookupModule.OnCommiting()
        {
        }

        void ILookupModule.OnCommited()
        {
        }

        #endregion

        #region CreateParams
        /// <summary>
        /// The default is a new TParams from its parameterless constructor, which the where clause
        /// guarantees.
        /// </summary>
        public virtual object CreateParams()
        {
            return new TParams();
        }
        #endregion

        #region SetParams

        /// <summary>
        /// Casts and stores the value on the manager. A non-TParams object throws
        /// InvalidCastException, and null is stored as is.
        /// </summary>
        public void SetParams(object param)
        {
            this.Params = (TParams)param;
        }

        #endregion

        #region Search

        /// <summary>
        /// The end trace call sits in finally, so it runs even when the subclass throws.
        /// </summary>
        object ISearchResolver.Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            TraceLookup.Search_Begin(this, param, options.WithAutoCompletion);
            try
            {
                return this.Search(param, options, out autocompletion);
            }
            finally
            {
                TraceLookup.Search_End(this, param, options.WithAutoCompletion);
            }
        }
        /// <summary>
        /// The overloads chain: this one keeps only WithAutoCompletion and calls the bool overload,
        /// whose default returns null with no autocompletion.
        /// </summary>
        protected virtual TEntity Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            return this.Search(param, options.WithAutoCompletion, out autocompletion);
        }


        protected virtual TEntity Search(QuerySearchParams param, bool withAutocompletion, out string autocompletion)
        {
            autocompletion = null;
            return default(TEntity);
        }

        #endregion

        #region Filter

        /// <summary>
        /// As with Search, the end trace call is in finally. The default Filter overloads return a
        /// null sequence, not an empty one.
        /// </summary>
        IEnumerable IFilterResolver.Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            TraceLookup.Filter_Begin(this, param, options.WithAutoCompletion);
            try
            {
                return this.Filter(param, options, out autocompletion);
            }
            finally
            {
                TraceLookup.Filter_End(this, param, options.WithAutoCompletion);
            }
        }
        protected virtual IEnumerable<TEntity> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            return this.Filter(param, options.WithAutoCompletion, out autocompletion);
        }

        protected virtual IEnumerable<TEntity> Filter(QueryFilterParams param, bool withAutocompletion, out string autocompletion)
        {
            autocompletion = null;
            return null;
        }

        #endregion

        /// <summary>
        /// Forwards the business result to the current manager.
        /// </summary>
        protected void ThrowBusinessResult(BusinessResult br)
        {
            this.CurrentLookupManager.ThrowBusinessResult(br);
        }
    }
}
