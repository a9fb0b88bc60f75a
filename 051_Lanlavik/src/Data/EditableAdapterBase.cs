using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Lanlavik.Data.MetaData;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Data
{
    /// <summary>
    /// Adaptateur éditable d'une entité : il lit et écrit les propriétés de l'entité, construit
    /// les adaptateurs des entités et des listes qu'elle porte (par la fabrique d'adaptateurs), et
    /// garde les valeurs du début de l'édition pour pouvoir l'annuler.
    /// </summary>
    [Serializable]
    public abstract class EditableAdapterBase : UpdatableObjectBase, IEditableAdapter, ITypeMetaDataProvider
    {
        [NonSerialized]
        private object _entity;
        [NonSerialized]
        private Type _entityType;
        [NonSerialized]
        private EditableAdapterFactory _adapterFactory;
        [NonSerialized]
        private EditableAdapterMetaData _metaData;
        [NonSerialized]
        private TypeMetaDataRepositoryComplementary _complementary;
        [NonSerialized]
        private Dictionary<PropertyInfo, object> _snapshot;
        [NonSerialized]
        private HashSet<string> _changedProperties;
        [NonSerialized]
        private bool _isInitializionLaunched;
        [NonSerialized]
        private bool _inLoadEntity;
        [NonSerialized]
        private int _businessResultSession;
        [NonSerialized]
        private BackupType? _backupType;

        /// <summary>
        /// Gestionnaire des abonnements faibles aux changements de propriété, défini par l'application.
        /// </summary>
        public static Framework.PropertyChangedEventManager PropertyChangedEventManager { get; set; }

        /// <summary>
        /// Message de confirmation de la suppression de l'objet ; par défaut celui de toute suppression.
        /// </summary>
        public virtual string DeleteRequestMessage
        {
            get { return FrameworkResources.Instance.GetString("Main.ShowDeletingWarning"); }
        }

        protected EditableAdapterBase()
        {
            _metaData = EditableAdapterMetaDataRepository.GetFor(GetType());
            _entityType = _metaData.EntityType ?? typeof(object);
            AfterEntityTypeInitialized();
        }

        /// <summary>
        /// Appelée une fois le type de l'entité connu.
        /// </summary>
        protected virtual void AfterEntityTypeInitialized()
        {
        }

        #region Métadonnées

        /// <summary>
        /// Métadonnées de l'adaptateur.
        /// </summary>
        public EditableAdapterMetaData MetaData
        {
            get { return _metaData; }
            internal set { _metaData = value; }
        }

        internal override EditableAdapterMetaData NotificationMetaData
        {
            get { return _metaData; }
        }

        /// <summary>
        /// Complément de résolution des propriétés propre à la couche de l'adaptateur.
        /// </summary>
        internal virtual TypeMetaDataRepositoryComplementary GetMetaDataComplementary()
        {
            return new TypeMetaDataRepositoryComplementary();
        }

        private TypeMetaDataRepositoryComplementary Complementary
        {
            get
            {
                if (_complementary == null)
                {
                    _complementary = GetMetaDataComplementary();
                }
                return _complementary;
            }
        }

        /// <summary>
        /// Vrai quand la propriété décrite appartient au cadre de l'adaptateur et non à l'écran.
        /// </summary>
        internal virtual bool IsPropertyHostedByFramework(PropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ComponentType.IsAssignableFrom(typeof(EditableAdapterBase));
        }

        #endregion

        #region Entité

        public Type EntityType
        {
            get { return _entityType; }
        }

        /// <summary>
        /// Entité adaptée. Un adaptateur sans entité en crée une nouvelle, avec ses valeurs par défaut.
        /// </summary>
        public object Entity
        {
            get
            {
                if (_entity == null && !_inLoadEntity)
                {
                    LoadNewEntity();
                }
                if (_entity != null && !_isInitializionLaunched && !_inLoadEntity && CanLaunchInitialisation)
                {
                    _inLoadEntity = true;
                    try
                    {
                        LaunchInitialisation();
                    }
                    finally
                    {
                        _inLoadEntity = false;
                    }
                }
                return _entity;
            }
        }

        /// <summary>
        /// Entité en cours de mise à jour : les écritures de l'édition s'y font.
        /// </summary>
        public object UpdatingEntity
        {
            get { return Entity; }
        }

        public override object UpdatedEntity
        {
            get { return Entity; }
        }

        public override object KeyOfEntity
        {
            get
            {
                object entity = Entity;
                return entity == null ? null : EntityKey.GetKey(entity);
            }
        }

        /// <summary>
        /// Vrai quand l'entité est déjà connue, sans la créer.
        /// </summary>
        internal bool HasEntity
        {
            get { return _entity != null; }
        }

        /// <summary>
        /// Adapte l'entité donnée.
        /// </summary>
        public void InitializeEntity(object entity)
        {
            SetCurrent(entity);
        }

        /// <summary>
        /// Remplace l'entité adaptée ; les adaptateurs enfants de l'ancienne entité sont détachés.
        /// </summary>
        internal virtual void SetCurrent(object newCurrent)
        {
            if (ReferenceEquals(_entity, newCurrent))
            {
                return;
            }

            if (newCurrent != null && _entityType != typeof(object) && !_entityType.IsInstanceOfType(newCurrent))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The entity '{0}' is not a '{1}'.", newCurrent.GetType(), _entityType), "newCurrent");
            }

            BeforeSetCurrent(newCurrent);
            DetachChildAdapters();
            _entity = newCurrent;
            _snapshot = null;
            _changedProperties = null;
            _isInitializionLaunched = false;

            if (_adapterFactory != null && newCurrent != null)
            {
                _adapterFactory.RegisterAdapter(newCurrent, this);
            }
            AfterSetCurrent();
        }

        /// <summary>
        /// Appelée avant le remplacement de l'entité adaptée.
        /// </summary>
        protected virtual void BeforeSetCurrent(object entity)
        {
        }

        /// <summary>
        /// Appelée après le remplacement de l'entité adaptée.
        /// </summary>
        internal virtual void AfterSetCurrent()
        {
        }

        private void LoadNewEntity()
        {
            if (_entityType == typeof(object) || _entityType.IsAbstract || _entityType.IsInterface)
            {
                return;
            }

            _inLoadEntity = true;
            try
            {
                object newEntity = Activator.CreateInstance(_entityType, true);
                bool viewIsRecordable;
                SetDefaultValues(newEntity, out viewIsRecordable);
                SetCurrent(newEntity);
                if (viewIsRecordable)
                {
                    MarkRecordable();
                }
            }
            finally
            {
                _inLoadEntity = false;
            }
        }

        /// <summary>
        /// Donne ses valeurs par défaut à une nouvelle entité ; viewIsRecordable dit si ces valeurs
        /// sont à enregistrer. Aucune valeur par défaut à ce niveau.
        /// </summary>
        internal virtual void SetDefaultValues(object entity, out bool viewIsRecordable)
        {
            viewIsRecordable = false;
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Vrai quand l'initialisation de l'adaptateur sur son entité a été lancée.
        /// </summary>
        internal bool IsInitializionLaunched
        {
            get { return _isInitializionLaunched; }
            set { _isInitializionLaunched = value; }
        }

        /// <summary>
        /// L'initialisation attend qu'un objet en création soit rattaché, et n'a pas lieu sur un objet supprimé.
        /// </summary>
        private bool CanLaunchInitialisation
        {
            get { return !IsDeleted && !(IsAdding && Owner == null); }
        }

        /// <summary>
        /// Lance l'initialisation de l'adaptateur sur son entité.
        /// </summary>
        protected virtual void LaunchInitialisation()
        {
            _isInitializionLaunched = true;
        }

        /// <summary>
        /// Relance l'initialisation de l'objet donné et de ses adaptateurs enfants après un changement d'entité.
        /// </summary>
        internal void InitializeOwnedEditableObject(OwnedEditableObjectBase root)
        {
            EditableAdapterBase adapter = root as EditableAdapterBase;
            if (adapter != null && adapter._entity != null && !adapter._isInitializionLaunched && adapter.CanLaunchInitialisation)
            {
                adapter.LaunchInitialisation();
            }

            for (int i = 0; i < root.ChildrenCount; i++)
            {
                OwnedEditableObjectBase child = root.GetChildren(i);
                if (child != null)
                {
                    InitializeOwnedEditableObject(child);
                }
            }
        }

        #endregion

        #region Fabrique d'adaptateurs

        /// <summary>
        /// Fabrique des adaptateurs des entités portées : celle donnée à l'adaptateur, sinon celle de
        /// son propriétaire, sinon celle que crée l'adaptateur racine.
        /// </summary>
        public EditableAdapterFactory AdapterFactory
        {
            get
            {
                if (_adapterFactory == null)
                {
                    EditableAdapterFactory factory = EditableAdapterFactory.FindOwnerFactory(Owner);
                    InitializeAdapterFactory(factory ?? EditableAdapterFactory.CreateRootFactory(this));
                }
                return _adapterFactory;
            }
        }

        /// <summary>
        /// Donne sa fabrique d'adaptateurs à l'adaptateur.
        /// </summary>
        public void InitializeAdapterFactory(EditableAdapterFactory factory)
        {
            if (ReferenceEquals(_adapterFactory, factory))
            {
                return;
            }

            _adapterFactory = factory;
            if (_adapterFactory != null)
            {
                if (_entity != null)
                {
                    _adapterFactory.RegisterAdapter(_entity, this);
                }
                AfterInitializeAdapterFactory();
            }
        }

        internal bool HasAdapterFactory
        {
            get { return _adapterFactory != null; }
        }

        /// <summary>
        /// Appelée quand l'adaptateur reçoit sa fabrique.
        /// </summary>
        internal virtual void AfterInitializeAdapterFactory()
        {
        }

        #endregion

        #region Lecture et écriture

        /// <summary>
        /// Valeur de la propriété de l'entité ; pour une entité ou une liste portée, son adaptateur.
        /// </summary>
        public object ReadUncommitted(string propertyName)
        {
            PropertyInfo propertyInfo = GetEntityPropertyInfo(propertyName);
            object entity = UpdatingEntity;
            if (entity == null)
            {
                return null;
            }

            object value = GetEntityValue(entity, propertyInfo);
            if (value != null && IsBuildView(propertyInfo, value))
            {
                return GetChildAdapter(propertyName, propertyInfo, value);
            }
            return value;
        }

        /// <summary>
        /// Écrit la valeur dans l'entité pendant l'édition, qui s'ouvre au besoin ; la propriété est
        /// notée modifiée et son changement notifié.
        /// </summary>
        public void WriteUncommitted(string propertyName, object value)
        {
            PropertyInfo propertyInfo = GetEntityPropertyInfo(propertyName);
            object entity = UpdatingEntity;
            if (entity == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "'{0}' has no entity to write '{1}'.", GetType().Name, propertyName));
            }

            object oldValue = GetEntityValue(entity, propertyInfo);
            if (Equals(oldValue, value))
            {
                return;
            }

            if (!IsEditing)
            {
                BeginEdit();
            }

            TakeSnapshot(propertyInfo, oldValue);
            SetEntityValue(entity, propertyInfo, value);
            WriteProperty(propertyName);
            RaisePropertyChanged(propertyName);
            AllRaisesForPropertiesChangedAndDependOnRealizedForRootProperty();
        }

        /// <summary>
        /// Appelée quand l'écriture d'une propriété a notifié son changement et celui de toutes les
        /// propriétés qui en dépendent.
        /// </summary>
        internal virtual void AllRaisesForPropertiesChangedAndDependOnRealizedForRootProperty()
        {
        }

        /// <summary>
        /// Écrit la valeur dans l'entité sans édition ni modification notée.
        /// </summary>
        public void WritePropertyEntity(string propertyName, object value)
        {
            PropertyInfo propertyInfo = GetEntityPropertyInfo(propertyName);
            object entity = Entity;
            if (entity == null)
            {
                return;
            }

            if (!Equals(GetEntityValue(entity, propertyInfo), value))
            {
                SetEntityValue(entity, propertyInfo, value);
                RaisePropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Note la propriété modifiée pendant l'édition, qui s'ouvre au besoin.
        /// </summary>
        protected virtual void WriteProperty(string propertyName)
        {
            if (!IsEditing)
            {
                BeginEdit();
            }

            if (_changedProperties == null)
            {
                _changedProperties = new HashSet<string>(StringComparer.Ordinal);
            }
            _changedProperties.Add(propertyName);
            MarkModifying();
        }

        /// <summary>
        /// Vrai quand la propriété a été modifiée pendant l'édition en cours.
        /// </summary>
        public bool IsPropertyChanged(string propertyName)
        {
            return IsEditing && _changedProperties != null && _changedProperties.Contains(propertyName);
        }

        internal virtual object GetEntityValue(object entity, PropertyInfo propertyInfo)
        {
            return propertyInfo.GetValue(entity, null);
        }

        internal virtual void SetEntityValue(object entity, PropertyInfo propertyInfo, object value)
        {
            propertyInfo.SetValue(entity, value, null);
        }

        private PropertyInfo GetEntityPropertyInfo(string propertyName)
        {
            PropertyInfo propertyInfo = _metaData.GetPropertyInfo(propertyName, Complementary);
            if (propertyInfo == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "'{0}' has no property '{1}'.", _entityType, propertyName), "propertyName");
            }
            return propertyInfo;
        }

        #endregion

        #region Adaptateurs enfants

        /// <summary>
        /// Indique si la valeur de la propriété est adaptée par une vue : une entité ou une liste, et
        /// non une valeur simple.
        /// </summary>
        protected virtual bool IsBuildView(PropertyInfo propertyInfo, object realItem)
        {
            if (realItem == null)
            {
                return false;
            }

            Type type = realItem.GetType();
            if (type.IsValueType || type.IsArray || realItem is string || realItem is Type || realItem is Delegate)
            {
                return false;
            }
            if (realItem is IEnumerable && !(realItem is IList))
            {
                return false;
            }
            return !type.Namespace.StartsWith("System", StringComparison.Ordinal) || realItem is IList;
        }

        private object GetChildAdapter(string propertyName, PropertyInfo propertyInfo, object value)
        {
            OwnedBindableObjectBase existing = GetChildren(propertyName);
            IEditableAdapterBase existingAdapter = existing as IEditableAdapterBase;
            if (existingAdapter != null && ReferenceEquals(existingAdapter.Entity, value))
            {
                return existing;
            }

            Type adapterType = null;
            InputPropertyDescriptorBase descriptor;
            if (_metaData.TryGetInputPropertyDescriptor(propertyName, out descriptor) && descriptor.PropertyType != null
                && typeof(IEditableAdapterBase).IsAssignableFrom(descriptor.PropertyType))
            {
                adapterType = descriptor.PropertyType;
            }
            else
            {
                Type propertyType = Complementary.GetPropertyType(propertyInfo);
                if (propertyType != null && typeof(IEditableAdapterBase).IsAssignableFrom(propertyType))
                {
                    adapterType = propertyType;
                }
            }

            IEditableAdapterBase adapter = AdapterFactory.GetAdapter(value, this, propertyName, adapterType);
            if (existing != null && !ReferenceEquals(existing, adapter))
            {
                existing.ResetOwner();
            }
            return adapter;
        }

        private void DetachChildAdapters()
        {
            for (int i = ChildrenCount - 1; i >= 0; i--)
            {
                OwnedBindableObjectBase child = base.GetChildren(i);
                if (child is IEditableAdapterBase && !string.IsNullOrEmpty(child.OwnerPropertyName))
                {
                    child.ResetOwner();
                }
            }
        }

        protected override object GetOwnedEditableObjectBaseInternal(string propertyName)
        {
            if (_metaData.GetPropertyInfo(propertyName, Complementary) == null || (_entity == null && !IsEditing))
            {
                return base.GetOwnedEditableObjectBaseInternal(propertyName);
            }
            return ReadUncommitted(propertyName);
        }

        #endregion

        #region Édition

        /// <summary>
        /// Sauvegarde des valeurs faite au début de l'édition : aucune avec <see cref="BackupType.None"/>,
        /// sinon les valeurs d'origine des propriétés modifiées.
        /// </summary>
        internal BackupType? BackupTypeInternal
        {
            get { return _backupType; }
            set { _backupType = value; }
        }

        protected override void BeginEditInternal(EditState state)
        {
            _snapshot = _backupType == BackupType.None ? null : new Dictionary<PropertyInfo, object>();
            _changedProperties = null;
            base.BeginEditInternal(state);
        }

        private void TakeSnapshot(PropertyInfo propertyInfo, object oldValue)
        {
            if (_snapshot != null && !_snapshot.ContainsKey(propertyInfo))
            {
                _snapshot.Add(propertyInfo, oldValue);
            }
        }

        /// <summary>
        /// L'entité va être changée hors des écritures de propriétés : l'édition s'ouvre au besoin et
        /// les valeurs actuelles de l'entité sont retenues, pour que l'annulation les rende.
        /// </summary>
        internal void InvalidUpdatingEntity()
        {
            if (!IsEditing)
            {
                try
                {
                    BeginEdit();
                }
                catch (IWWarningException)
                {
                    return;
                }
            }

            object entity = _entity;
            if (entity == null || _snapshot == null)
            {
                return;
            }

            foreach (PropertyInfo propertyInfo in _metaData.WrappedProperties.Values)
            {
                if (propertyInfo.CanRead && propertyInfo.CanWrite && propertyInfo.DeclaringType.IsInstanceOfType(entity))
                {
                    TakeSnapshot(propertyInfo, GetEntityValue(entity, propertyInfo));
                }
            }
        }

        protected override void EndEditInternal()
        {
            base.EndEditInternal();
            _snapshot = null;
            _changedProperties = null;
        }

        /// <summary>
        /// Rend à l'entité les valeurs qu'elle avait au début de l'édition.
        /// </summary>
        protected override void CancelEditInternal()
        {
            base.CancelEditInternal();

            Dictionary<PropertyInfo, object> snapshot = _snapshot;
            _snapshot = null;
            _changedProperties = null;
            object entity = _entity;
            if (snapshot != null && entity != null)
            {
                foreach (KeyValuePair<PropertyInfo, object> item in snapshot)
                {
                    SetEntityValue(entity, item.Key, item.Value);
                }
                foreach (KeyValuePair<PropertyInfo, object> item in snapshot)
                {
                    RaisePropertyChanged(item.Key.Name);
                }
            }
        }

        /// <summary>
        /// Valide les enfants, puis l'entité quand elle expose ses erreurs (<see cref="IDataErrorInfo"/>).
        /// </summary>
        protected override bool ValidateInternal(CultureInfo cultureInfo)
        {
            bool isValidated = base.ValidateInternal(cultureInfo);
            IDataErrorInfo dataErrorInfo = _entity as IDataErrorInfo;
            if (dataErrorInfo != null && !string.IsNullOrEmpty(dataErrorInfo.Error))
            {
                isValidated = false;
            }
            return isValidated;
        }

        #endregion

        #region Valeurs

        /// <summary>
        /// Copie dans l'entité adaptée les valeurs de l'entité donnée (copies profondes si isDeepCopy) ;
        /// les entités et listes portées sont recopiées dans leurs adaptateurs. Un adaptateur sans
        /// entité adopte l'entité donnée. Vrai quand une valeur a changé.
        /// </summary>
        internal override bool SetValuesInternal(object entity, bool isDeepCopy)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            if (_entity == null)
            {
                SetCurrent(isDeepCopy ? CloneableManager.DeepCopy(entity) : entity);
                RaisePropertiesChanged();
                return true;
            }

            if (ReferenceEquals(_entity, entity))
            {
                return false;
            }

            bool entityHasChanged = false;
            foreach (PropertyInfo propertyInfo in _metaData.WrappedProperties.Values)
            {
                if (!propertyInfo.CanRead || !propertyInfo.CanWrite || !propertyInfo.DeclaringType.IsInstanceOfType(entity))
                {
                    continue;
                }

                object newValue = GetEntityValue(entity, propertyInfo);
                object oldValue = GetEntityValue(_entity, propertyInfo);

                OwnedEditableObjectBase child = GetChildren(propertyInfo.Name);
                IEditableAdapterBase childAdapter = child as IEditableAdapterBase;
                if (child != null && childAdapter != null && newValue != null && ReferenceEquals(childAdapter.Entity, oldValue))
                {
                    entityHasChanged |= child.SetValuesInternal(newValue, isDeepCopy);
                    continue;
                }

                if (!Equals(oldValue, newValue))
                {
                    SetEntityValue(_entity, propertyInfo, isDeepCopy ? CloneableManager.DeepCopy(newValue) : newValue);
                    entityHasChanged = true;
                }
            }

            if (entityHasChanged)
            {
                RaisePropertiesChanged();
            }
            return entityHasChanged;
        }

        internal override object DefaultObjectToSave
        {
            get { return Entity; }
        }

        #endregion

        #region Rafraîchissement

        protected override void RefreshInternal()
        {
            foreach (PropertyInfo propertyInfo in _metaData.AllKnownPropertiesWithAutomaticRaisePropertyChangedEvent.ToArray())
            {
                RefreshProperty(propertyInfo);
            }
        }

        /// <summary>
        /// Notifie le changement de la propriété.
        /// </summary>
        protected virtual void RefreshProperty(PropertyInfo propertyInfo)
        {
            RaisePropertyChanged(propertyInfo.Name);
        }

        /// <summary>
        /// Indique si l'adaptateur est celui de l'entité de la clé donnée.
        /// </summary>
        protected virtual bool IsMatchedView(EntityKey entityKey)
        {
            return entityKey != null && entityKey.Match(Entity);
        }

        internal bool MatchView(EntityKey entityKey)
        {
            return IsMatchedView(entityKey);
        }

        #endregion

        #region Session de résultats métier

        internal virtual void BeginBusinessResultSession()
        {
            _businessResultSession++;
        }

        internal virtual void EndBusinessResultSession()
        {
            if (_businessResultSession > 0)
            {
                _businessResultSession--;
            }
        }

        internal virtual bool IsBusinessResultSession
        {
            get { return _businessResultSession > 0; }
        }

        #endregion

        #region Propriétaire

        internal override void AfterSetOwner()
        {
            base.AfterSetOwner();

            if (_adapterFactory == null && Owner != null)
            {
                EditableAdapterFactory factory = EditableAdapterFactory.FindOwnerFactory(Owner);
                if (factory != null)
                {
                    InitializeAdapterFactory(factory);
                }
            }
        }

        #endregion
    }
}
