using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Lookups.Internal
{
    /// <summary>
    /// Base des modules de lookup affichés : le module charge les entités (<see cref="LoadEntitiesInternal"/>),
    /// les présente par leurs vues (<see cref="Items"/>) et fait les conversions entre clés, vues et textes que
    /// le gestionnaire du lookup (<see cref="ILookupModule.CurrentManager"/>) lui demande.
    /// </summary>
    /// <typeparam name="TSelf">Type dérivé de la classe lui-même</typeparam>
    /// <typeparam name="TEntity">Type de l'entité manipulée par le module</typeparam>
    /// <typeparam name="TEntityView">Type des vues des entités exposées par le module</typeparam>
    /// <typeparam name="TKey">Type de la clé des entités retournées</typeparam>
    /// <typeparam name="TParams">Type des paramètres de recherche</typeparam>
    /// <typeparam name="TParamsView">Type de la vue des paramètres</typeparam>
    public abstract class UILookupModuleBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>
        : UIModuleBase<UILookupModuleEntity<TEntity, TParams>, UIModuleManager>,
        IUILookupModule, ILookupModule<TKey, TEntityView>, IUIInternalLookupModule, ISearchResolver, IFilterResolver
        where TSelf : UILookupModuleBase<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TParams : class, new()
        where TParamsView : EntityViewBase<TParams>
    {
        #region Static Fields

        /// <summary>
        /// Liste des vues des entités chargées.
        /// </summary>
        public static readonly EntityListProperty<UILookupModuleEntity<TEntity, TParams>, TSelf, TEntity, TEntityView> ItemsProperty =
            new EntityListProperty<UILookupModuleEntity<TEntity, TParams>, TSelf, TEntity, TEntityView>("Items");

        /// <summary>
        /// Type de lookup affiché par le module.
        /// </summary>
        public static readonly EntityValueProperty<UILookupModuleEntity<TEntity, TParams>, TSelf, LookupKindBase> KindProperty =
            new EntityValueProperty<UILookupModuleEntity<TEntity, TParams>, TSelf, LookupKindBase>("Kind");

        /// <summary>
        /// Evènements des lookups de ce module (par lookup, colonne, cellule ou propriété).
        /// </summary>
        public static LookupEvents<TSelf, TParams> LookupEvents
        {
            get { return LookupEventsProviderHelper.GetEvents<TSelf, TParams>(); }
        }

        /// <summary>
        /// Type des paramètres, lu par réflexion pour créer les gestionnaires d'évènements.
        /// </summary>
        public static Type ParamsType
        {
            get { return typeof(TParams); }
        }

        #endregion

        #region Variables

        private LookupManagerBase _currentManager;
        private FastCollection _fastSelectedKeys;
        private bool _isLoading;
        private bool _isClosing;
        private bool _isFiltering;
        private bool _showOnlySelectedItems;
        private bool _deferRemoveSelectedKeys;
        private readonly List<object> _deferredRemovedKeys = new List<object>();
        private TParams _defaultParams;

        #endregion

        #region Constructeur

        protected UILookupModuleBase()
        {
            InitializeEntity(new UILookupModuleEntity<TEntity, TParams> { Module = this });
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Gestionnaire du lookup qui pilote le module.
        /// </summary>
        protected LookupManagerBase CurrentManager
        {
            get { return _currentManager; }
        }

        /// <summary>
        /// Type de lookup courant (le type d'un lookup UI, qui porte son mode d'affichage par défaut).
        /// </summary>
        protected UILookupKind CurrentKind
        {
            get { return _currentManager != null ? _currentManager.Kind as UILookupKind : null; }
        }

        /// <summary>
        /// Vue des paramètres du gestionnaire.
        /// </summary>
        public TParamsView Params
        {
            get
            {
                object parameters = _currentManager != null ? _currentManager.Params : null;
                if (parameters == null)
                {
                    return null;
                }
                return (TParamsView)AdapterFactory.GetAdapter(parameters, this, "Params", typeof(TParamsView));
            }
        }

        /// <summary>
        /// Vues des entités chargées.
        /// </summary>
        public ListView<TEntityView> Items
        {
            get { return GetValue<ListView<TEntityView>>(ItemsProperty); }
        }

        /// <summary>
        /// Clés sélectionnées (non encore validées).
        /// </summary>
        protected IEnumerable<TKey> SelectedKeys
        {
            get
            {
                IList keys = ((ILookupModule)this).SelectedKeys;
                return keys == null ? Enumerable.Empty<TKey>() : keys.Cast<TKey>();
            }
        }

        /// <summary>
        /// Mode de sélection de la liste : étendu en sélection multiple.
        /// </summary>
        public DataGridSelectionMode SelectionMode
        {
            get { return IsMultiSelection ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single; }
        }

        protected bool IsMultiSelection
        {
            get { return _currentManager != null && _currentManager.IsMultiSelection; }
        }

        protected bool IsNullable
        {
            get { return _currentManager != null && _currentManager.IsNullable; }
        }

        /// <summary>
        /// Vrai quand la liste du lookup est affichée.
        /// </summary>
        protected bool IsShow
        {
            get { return _currentManager != null && _currentManager.IsOpened; }
        }

        /// <summary>
        /// Clé quand rien n'est sélectionné.
        /// </summary>
        protected virtual object DefaultKey
        {
            get { return default(TKey); }
        }

        /// <summary>
        /// Entité qui représente l'absence de sélection ; aucune par défaut.
        /// </summary>
        internal virtual TEntity EmptyEntity
        {
            get { return null; }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
        }

        public bool IsClosing
        {
            get { return _isClosing; }
            set { _isClosing = value; }
        }

        public bool IsFiltering
        {
            get { return _isFiltering; }
            set { _isFiltering = value; }
        }

        public bool ShowOnlySelectedItems
        {
            get { return _showOnlySelectedItems; }
            set
            {
                if (_showOnlySelectedItems != value)
                {
                    _showOnlySelectedItems = value;
                    RefreshItemsFilter();
                }
            }
        }

        #endregion

        #region Méthodes à fournir

        /// <summary>
        /// Charge les entités du lookup.
        /// </summary>
        protected abstract IEnumerable<TEntity> LoadEntitiesInternal();

        /// <summary>
        /// Vue de l'entité de clé donnée.
        /// </summary>
        protected abstract TEntityView KeyToItem(TKey key);

        /// <summary>
        /// Texte affiché pour la vue ; par défaut, le texte de son entité.
        /// </summary>
        protected virtual string ViewToText(TEntityView view)
        {
            return view == null || view.Entity == null ? string.Empty : view.Entity.ToString();
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Texte long (complémentaire) de la vue ; le texte court par défaut.
        /// </summary>
        protected virtual string ViewToLongText(TEntityView view)
        {
            return ViewToText(view);
        }

        /// <summary>
        /// Clé de l'entité ; la clé technique de l'entité par défaut.
        /// </summary>
        protected virtual TKey EntityToKey(TEntity entity)
        {
            if (entity == null)
            {
                return (TKey)(DefaultKey ?? default(TKey));
            }
            return (TKey)EntityKey.GetKey(entity);
        }

        /// <summary>
        /// Vue dont le texte est celui donné, parmi les éléments chargés (sans tenir compte de la casse).
        /// </summary>
        protected virtual TEntityView TextToView(string text)
        {
            if (string.IsNullOrEmpty(text) || Items == null)
            {
                return null;
            }
            return Items.FirstOrDefault(view => string.Equals(ViewToText(view), text, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Vue de l'entité, créée par la fabrique d'adaptateurs du module.
        /// </summary>
        protected TEntityView CreateView(TEntity entity)
        {
            if (entity == null)
            {
                return null;
            }
            return (TEntityView)AdapterFactory.GetAdapter(entity, this, null, typeof(TEntityView));
        }

        /// <summary>
        /// Entité créée à partir d'un texte inconnu ; aucune par défaut.
        /// </summary>
        protected virtual TEntity UnknownValueToNewEntity(string text)
        {
            return default(TEntity);
        }

        protected virtual TEntity UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            return UnknownValueToNewEntity(text);
        }

        /// <summary>
        /// Enregistre une entité créée à partir d'un texte inconnu ; la liste chargée la reçoit.
        /// </summary>
        protected virtual void SaveNewEntity(TEntity newEntity)
        {
            IList<TEntity> items = Entity.Items;
            if (items != null && !items.IsReadOnly && !items.Contains(newEntity))
            {
                items.Add(newEntity);
            }
        }

        /// <summary>
        /// Liste typée des clés données.
        /// </summary>
        protected internal virtual IList InitializeSelection(IEnumerable values)
        {
            IList keys = new List<TKey>();
            if (values != null)
            {
                foreach (object value in values)
                {
                    keys.Add(value);
                }
            }
            return keys;
        }

        #endregion

        #region Chargement

        /// <summary>
        /// Charge les éléments du lookup, après l'initialisation des paramètres si demandé.
        /// </summary>
        public void LoadItems()
        {
            LoadItems(true);
        }

        public void LoadItems(bool callInitialize)
        {
            LoadItems(callInitialize, null);
        }

        /// <summary>
        /// Charge les éléments du lookup : les entités données, ou à défaut celles que charge le module.
        /// </summary>
        public void LoadItems(bool callInitialize, IEnumerable<TEntity> entities)
        {
            if (_currentManager == null || _isLoading)
            {
                return;
            }
            _isLoading = true;
            try
            {
                if (callInitialize)
                {
                    CallInitialize(InitializeTrigger.LoadEntities);
                }
                if (entities == null)
                {
                    entities = LoadEntitiesInternal();
                }
                List<TEntity> items = entities != null ? entities.ToList() : new List<TEntity>();
                TEntity emptyEntity = EmptyEntity;
                if (emptyEntity != null && IsNullable && !IsMultiSelection && !items.Contains(emptyEntity))
                {
                    items.Insert(0, emptyEntity);
                }
                _currentManager.Items = items;
                _currentManager.ParamUsedForLastLoadItems = _currentManager.Params;
                _currentManager.ItemsStatus = items.Count == 0 ? LookupLoadedItemsStatus.Empty : LookupLoadedItemsStatus.Full;
                Refresh();
                RefreshItemsFilter();
            }
            finally
            {
                _isLoading = false;
            }
        }

        /// <summary>
        /// Appelle l'initialisation du gestionnaire pour le déclencheur donné.
        /// </summary>
        protected void CallInitialize(InitializeTrigger trigger)
        {
            if (_currentManager != null)
            {
                _currentManager.CallInitialize(trigger);
            }
        }

        /// <summary>
        /// Appelé à l'initialisation ; les paramètres peuvent être remplacés.
        /// </summary>
        protected virtual void OnInitialize(InitializeTrigger trigger, ref object param)
        {
        }

        /// <summary>
        /// Crée les paramètres de recherche.
        /// </summary>
        public virtual object CreateParams()
        {
            return new TParams();
        }

        /// <summary>
        /// Signale le changement des paramètres.
        /// </summary>
        public void RaiseParamsChanged()
        {
            RaisePropertyChanged("Params");
        }

        /// <summary>
        /// Abandonne les filtres en cours : paramètres par défaut et liste complète.
        /// </summary>
        public virtual void ClearFilters()
        {
            _isFiltering = false;
            ShowOnlySelectedItems = false;
            ResetDefaultParams();
            LoadItems(false);
        }

        private void RefreshItemsFilter()
        {
            ListView<TEntityView> items = Items;
            if (items == null)
            {
                return;
            }
            ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(items);
            if (view == null || !view.CanFilter)
            {
                return;
            }
            if (_showOnlySelectedItems)
            {
                IList keys = ((ILookupModule)this).SelectedKeys;
                view.Filter = item => keys != null && item is TEntityView && keys.Contains(EntityToKey(((TEntityView)item).Entity));
            }
            else
            {
                view.Filter = null;
            }
        }

        #endregion

        #region Affichage

        /// <summary>
        /// Appelé avant l'affichage de la liste ; Cancel l'annule.
        /// </summary>
        protected virtual void OnShowing(CancelEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Appelé à la fermeture de la liste : l'affichage revient à tous les éléments.
        /// </summary>
        protected virtual void OnClosed()
        {
            ShowOnlySelectedItems = false;
        }

        /// <summary>
        /// Aligne l'affichage de la liste sur la sélection en cours.
        /// </summary>
        protected virtual void SynchronizeSelection()
        {
            RefreshItemsFilter();
        }

        /// <summary>
        /// Appelé avant la validation de la sélection : les retraits différés s'appliquent.
        /// </summary>
        protected virtual void OnCommiting()
        {
            FlushDeferredRemovedKeys();
        }

        /// <summary>
        /// Appelé après la validation de la sélection.
        /// </summary>
        protected virtual void OnCommited()
        {
            _fastSelectedKeys = null;
        }

        #endregion

        #region Recherche et filtre

        object ISearchResolver.Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            TraceLookup.Search_Begin(this, param, options.WithAutoCompletion);
            try
            {
                return Search(param, options, out autocompletion);
            }
            finally
            {
                TraceLookup.Search_End(this, param, options.WithAutoCompletion);
            }
        }

        /// <summary>
        /// Recherche l'élément qui répond aux paramètres ; par défaut celui dont le texte commence par le texte cherché.
        /// </summary>
        protected virtual TEntityView Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            autocompletion = null;
            ListView<TEntityView> items = Items;
            string text = param != null ? Convert.ToString(param.Criteria, System.Globalization.CultureInfo.CurrentCulture) : null;
            if (items == null || string.IsNullOrEmpty(text))
            {
                return null;
            }
            TEntityView found = items.FirstOrDefault(view =>
            {
                string viewText = ViewToText(view);
                return viewText != null && viewText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
            });
            if (found != null && options.WithAutoCompletion)
            {
                autocompletion = ViewToText(found);
            }
            return found;
        }

        IEnumerable IFilterResolver.Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            TraceLookup.Filter_Begin(this, param, options.WithAutoCompletion);
            try
            {
                return Filter(param, options, out autocompletion);
            }
            finally
            {
                TraceLookup.Filter_End(this, param, options.WithAutoCompletion);
            }
        }

        /// <summary>
        /// Eléments qui répondent aux paramètres ; par défaut ceux dont le texte contient le texte filtré.
        /// </summary>
        protected virtual IEnumerable<TEntityView> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            autocompletion = null;
            ListView<TEntityView> items = Items;
            if (items == null)
            {
                return Enumerable.Empty<TEntityView>();
            }
            string text = param != null ? Convert.ToString(param.Criteria, System.Globalization.CultureInfo.CurrentCulture) : null;
            if (string.IsNullOrEmpty(text))
            {
                return items.ToList();
            }
            List<TEntityView> result = items.Where(view =>
            {
                string viewText = ViewToText(view);
                return viewText != null && viewText.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }).ToList();
            if (result.Count > 0 && options.WithAutoCompletion)
            {
                autocompletion = ViewToText(result[0]);
            }
            return result;
        }

        #endregion

        #region ILookupModule

        Type ILookupModule.KeyType
        {
            get { return typeof(TKey); }
        }

        Type ILookupModule.ItemType
        {
            get { return typeof(TEntityView); }
        }

        LookupKindBase ILookupModule.CurrentKind
        {
            get { return CurrentKind; }
        }

        IList ILookupModule.SelectedKeys
        {
            get { return _currentManager != null ? _currentManager.UncommitedSelectedKeys : null; }
        }

        bool ILookupModule.IsMultiSelection
        {
            get { return IsMultiSelection; }
        }

        bool ILookupModule.IsNullable
        {
            get { return IsNullable; }
        }

        object ILookupModule.DefaultKey
        {
            get { return DefaultKey; }
        }

        object ILookupModule.EmptyEntity
        {
            get { return EmptyEntity; }
        }

        LookupManagerBase ILookupModule.CurrentManager
        {
            get { return _currentManager; }
            set
            {
                if (_currentManager != value)
                {
                    _currentManager = value;
                    _fastSelectedKeys = null;
                }
            }
        }

        IList ILookupModule.Items
        {
            get { return Items; }
        }

        string ILookupModule.ItemToText(object item)
        {
            return ((ILookupModule<TKey, TEntityView>)this).ItemToText(item as TEntityView);
        }

        string ILookupModule<TKey, TEntityView>.ItemToText(TEntityView item)
        {
            return item == null ? string.Empty : ViewToText(item);
        }

        string ILookupModule.ItemToLongText(object item)
        {
            return ((ILookupModule<TKey, TEntityView>)this).ItemToLongText(item as TEntityView);
        }

        string ILookupModule<TKey, TEntityView>.ItemToLongText(TEntityView item)
        {
            return item == null ? string.Empty : ViewToLongText(item);
        }

        object ILookupModule.ItemToKey(object item)
        {
            return ((ILookupModule<TKey, TEntityView>)this).ItemToKey(item as TEntityView);
        }

        TKey ILookupModule<TKey, TEntityView>.ItemToKey(TEntityView item)
        {
            TraceLookup.EntityToKey(this, item);
            return EntityToKey(item != null ? item.Entity : null);
        }

        object ILookupModule.TextToItem(string text)
        {
            return ((ILookupModule<TKey, TEntityView>)this).TextToItem(text);
        }

        TEntityView ILookupModule<TKey, TEntityView>.TextToItem(string text)
        {
            CallInitialize(InitializeTrigger.TextToEntity);
            return TextToView(text);
        }

        object ILookupModule.KeyToItem(object value)
        {
            if (value == null)
            {
                return null;
            }
            return ((ILookupModule<TKey, TEntityView>)this).KeyToItem((TKey)value);
        }

        TEntityView ILookupModule<TKey, TEntityView>.KeyToItem(TKey value)
        {
            CallInitialize(InitializeTrigger.KeyToEntity);
            return KeyToItem(value);
        }

        object ILookupModule.UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e)
        {
            return ((ILookupModule<TKey, TEntityView>)this).UnknownValueToNewItem(text, e);
        }

        TEntityView ILookupModule<TKey, TEntityView>.UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e)
        {
            TraceLookup.UnknownValueToNewEntity(this, text);
            return CreateView(UnknownValueToNewEntity(text, e));
        }

        void ILookupModule.SaveNewItem(object newItem)
        {
            ((ILookupModule<TKey, TEntityView>)this).SaveNewItem(newItem as TEntityView);
        }

        void ILookupModule<TKey, TEntityView>.SaveNewItem(TEntityView newItem)
        {
            TraceLookup.SaveNewEntity(this, newItem);
            if (newItem != null)
            {
                SaveNewEntity(newItem.Entity);
            }
        }

        IList ILookupModule.InitializeSelection(IEnumerable values)
        {
            return InitializeSelection(values);
        }

        IList ILookupModule.InitializeUncommitedSelection()
        {
            return new ObservableCollection<TKey>();
        }

        void ILookupModule.SynchronizeSelection()
        {
            SynchronizeSelection();
        }

        void ILookupModule.OnCommiting()
        {
            OnCommiting();
        }

        void ILookupModule.OnCommited()
        {
            OnCommited();
        }

        void ILookupModule.OnInitialize(InitializeTrigger trigger, ref object param)
        {
            OnInitialize(trigger, ref param);
        }

        object ILookupModule.CreateParams()
        {
            return CreateParams();
        }

        void ILookupModule.RaiseParamsChanged()
        {
            RaiseParamsChanged();
        }

        #endregion

        #region IUILookupModule

        void IUILookupModule.OnShowing(CancelEventArgs e)
        {
            OnShowing(e);
        }

        void IUILookupModule.OnClosed()
        {
            OnClosed();
        }

        void IUILookupModule.LoadFormatState(UIFormBase target)
        {
            UIModuleManager.LoadFormatStateCommand.Execute(target);
        }

        void IUILookupModule.SaveFormatState(UIFormBase target)
        {
            UIModuleManager.SaveFormatStateCommand.Execute(target);
        }

        #endregion

        #region IInternalLookupModule, IUIInternalLookupModule

        FastCollection IInternalLookupModule.FastSelectedKeys
        {
            get
            {
                if (_fastSelectedKeys == null)
                {
                    _fastSelectedKeys = new FastCollection(((ILookupModule)this).SelectedKeys, false);
                }
                return _fastSelectedKeys;
            }
        }

        void IInternalLookupModule.ClearSelectedKeys()
        {
            ((IInternalLookupModule)this).FastSelectedKeys.Clear();
            ((ILookupModule)this).SelectedKeys.Clear();
            _deferredRemovedKeys.Clear();
        }

        void IInternalLookupModule.AddToSelectedKeys(object objectToAdd)
        {
            _deferredRemovedKeys.Remove(objectToAdd);
            ((IInternalLookupModule)this).FastSelectedKeys.Add(objectToAdd);
            ((ILookupModule)this).SelectedKeys.Add(objectToAdd);
        }

        void IInternalLookupModule.RemoveFromSelectedKeys(object objectToRemove)
        {
            if (_deferRemoveSelectedKeys)
            {
                // Le retrait attend la validation, pour ne pas faire disparaître la ligne pendant la saisie.
                if (!_deferredRemovedKeys.Contains(objectToRemove))
                {
                    _deferredRemovedKeys.Add(objectToRemove);
                }
                return;
            }
            ((IInternalLookupModule)this).FastSelectedKeys.Remove(objectToRemove);
            ((ILookupModule)this).SelectedKeys.Remove(objectToRemove);
        }

        bool IInternalLookupModule.DeferRemoveSelectedKeys
        {
            get { return _deferRemoveSelectedKeys; }
            set
            {
                _deferRemoveSelectedKeys = value;
                if (!value)
                {
                    FlushDeferredRemovedKeys();
                }
            }
        }

        private void FlushDeferredRemovedKeys()
        {
            if (_deferredRemovedKeys.Count == 0 || _currentManager == null)
            {
                return;
            }
            foreach (object key in _deferredRemovedKeys.ToArray())
            {
                ((IInternalLookupModule)this).FastSelectedKeys.Remove(key);
                ((ILookupModule)this).SelectedKeys.Remove(key);
            }
            _deferredRemovedKeys.Clear();
        }

        /// <summary>
        /// Garde une copie des paramètres courants comme paramètres par défaut.
        /// </summary>
        void IUIInternalLookupModule.SaveCurrentParamsAsDefault()
        {
            TParams current = _currentManager != null ? _currentManager.Params as TParams : null;
            _defaultParams = current != null ? CloneableManager.DeepCopy(current) : null;
        }

        /// <summary>
        /// Remet les paramètres par défaut (ceux gardés, sinon de nouveaux paramètres).
        /// </summary>
        void IUIInternalLookupModule.ResetDefaultParams()
        {
            ResetDefaultParams();
        }

        private void ResetDefaultParams()
        {
            if (_currentManager == null)
            {
                return;
            }
            _currentManager.Params = _defaultParams != null ? CloneableManager.DeepCopy(_defaultParams) : CreateParams();
            RaiseParamsChanged();
        }

        #endregion
    }
}
