using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Liste de vues sur une liste d'entités : la liste d'entités fait foi, la vue de chaque entité
    /// vient de la fabrique d'adaptateurs. Les ajouts et les suppressions passent par des étapes que
    /// les listes dérivées complètent (BeforeAdd, AfterAdd, BeforeRemove, AfterRemove...). Le contenu
    /// de la liste au début de l'édition est gardé pour l'annuler.
    /// </summary>
    /// <typeparam name="T">Type des vues.</typeparam>
    public abstract class ListViewBase<T> : OwnedEditableObjectBase, IList<T>, IList, IEditableAdapterBase, IListViewBaseInternal, IListViewBase
        where T : class
    {
        /// <summary>
        /// Nom de la notification du changement des éléments.
        /// </summary>
        public static readonly string ItemProperty = "Item[]";

        private IList _innerList;
        private EditableAdapterFactory _adapterFactory;
        private List<object> _snapshot;
        private ListViewAddState _addingState = ListViewAddState.None;
        private int _version;
        private int _notifyCount;
        private bool _isRemovingItem;
        private bool _isRemovingNewItem;

        #region Entité

        /// <summary>
        /// Liste des entités.
        /// </summary>
        public IList Entity
        {
            get
            {
                if (_innerList == null)
                {
                    Initialize(new List<object>());
                }
                return _innerList;
            }
        }

        object IEditableAdapterBase.Entity
        {
            get { return Entity; }
        }

        public Type EntityType
        {
            get { return _innerList == null ? typeof(IList) : _innerList.GetType(); }
        }

        public void InitializeEntity(object entity)
        {
            IList list = entity as IList;
            if (entity != null && list == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "'{0}' is not a list.", entity.GetType()), "entity");
            }
            Initialize(list ?? new List<object>());
            if (_adapterFactory != null && entity != null)
            {
                _adapterFactory.RegisterAdapter(entity, this);
            }
        }

        /// <summary>
        /// Adopte la liste d'entités donnée.
        /// </summary>
        protected virtual void Initialize(IList innerList)
        {
            _innerList = innerList;
            _snapshot = null;
        }

        /// <summary>
        /// Appelée quand le contenu de la liste d'entités a été remplacé (annulation).
        /// </summary>
        protected virtual void AfterRemplacementInnerList()
        {
            RaisePropertyChanged("Count");
            RaisePropertyChanged(ItemProperty);
        }

        /// <summary>
        /// Appelée quand la liste est créée dans son propriétaire.
        /// </summary>
        protected virtual void OnCreated()
        {
        }

        internal override object DefaultObjectToSave
        {
            get { return Entity; }
        }

        /// <summary>
        /// Version de la liste d'entités : elle change à chaque modification faite par la liste.
        /// </summary>
        protected int Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Vrai pendant que la liste modifie elle-même sa liste d'entités : elle notifie alors ses
        /// propres changements.
        /// </summary>
        protected bool IsNotify
        {
            get { return _notifyCount > 0; }
        }

        /// <summary>
        /// Fait la modification donnée de la liste d'entités.
        /// </summary>
        private void ChangeEntities(Action change)
        {
            _notifyCount++;
            try
            {
                change();
            }
            finally
            {
                _notifyCount--;
                _version++;
            }
        }

        #endregion

        #region Fabrique d'adaptateurs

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

        public void InitializeAdapterFactory(EditableAdapterFactory factory)
        {
            _adapterFactory = factory;
            if (_adapterFactory != null)
            {
                _adapterFactory.RegisterAdapterType(GetType());
                if (_innerList != null)
                {
                    _adapterFactory.RegisterAdapter(_innerList, this);
                }
            }
        }

        bool IListViewBaseInternal.HasAdapterFactory
        {
            get { return _adapterFactory != null; }
        }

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

        /// <summary>
        /// Les changements de la liste sont transmis au propriétaire par les listes dérivées.
        /// </summary>
        internal override bool NotifiesOwnerOfChanges
        {
            get { return false; }
        }

        #endregion

        #region Entités et vues

        /// <summary>
        /// Entité à la position donnée.
        /// </summary>
        protected virtual object GetEntityFromIndex(int index)
        {
            return Entity[index];
        }

        /// <summary>
        /// Position de l'entité donnée, ou -1.
        /// </summary>
        protected virtual int GetIndexFromEntity(object realItem)
        {
            IList entities = Entity;
            for (int i = 0; i < entities.Count; i++)
            {
                if (ReferenceEquals(entities[i], realItem))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Entité à mettre dans la liste d'entités pour la vue ajoutée.
        /// </summary>
        protected virtual object GetAddedEntity(object entityView)
        {
            return AdapterFactory.GetEntity(entityView);
        }

        private T GetView(object entity)
        {
            return (T)AdapterFactory.GetAdapter(entity, this);
        }

        /// <summary>
        /// Vue de l'entité de la clé donnée, ou null.
        /// </summary>
        public T GetViewFromEntityKey(EntityKey entityKey)
        {
            foreach (object entity in Entity)
            {
                if (entityKey != null && entityKey.Match(entity))
                {
                    return GetView(entity);
                }
            }
            return null;
        }

        public int Count
        {
            get { return Entity.Count; }
        }

        /// <summary>
        /// Indique si la liste a au moins un élément.
        /// </summary>
        public bool HasElement()
        {
            return Count > 0;
        }

        public T this[int index]
        {
            get { return GetView(GetEntityFromIndex(index)); }
            set
            {
                if (!BeforeRemove(this[index]))
                {
                    return;
                }
                object oldView = this[index];
                object entity = GetAddedEntity(value);
                ChangeEntities(() => Entity[index] = entity);
                GetView(Entity[index]);
                AfterRemove(oldView, index);
                RaisePropertyChanged(ItemProperty);
            }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        public int IndexOf(T item)
        {
            return item == null ? -1 : GetIndexFromEntity(AdapterFactory.GetEntity(item));
        }

        public int IndexOf(object value)
        {
            return IndexOf(value as T);
        }

        public virtual bool Contains(T value)
        {
            return IndexOf(value) >= 0;
        }

        public bool Contains(object value)
        {
            return Contains(value as T);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        public void CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], index + i);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Les vues sont lues sur une copie de la liste d'entités : la liste peut changer pendant le parcours.
            object[] entities = new object[Entity.Count];
            Entity.CopyTo(entities, 0);
            foreach (object entity in entities)
            {
                yield return GetView(entity);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return Entity.SyncRoot; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return IsReadOnly; }
        }

        bool IList.IsReadOnly
        {
            get { return IsReadOnly; }
        }

        #endregion

        #region Ajout

        /// <summary>
        /// Nature de l'ajout en cours.
        /// </summary>
        public ListViewAddState AddingState
        {
            get { return _addingState; }
        }

        /// <summary>
        /// Vrai quand un élément de la liste est en édition de création.
        /// </summary>
        public bool IsAddingNew
        {
            get
            {
                foreach (object entity in Entity)
                {
                    IEditableAdapterBase adapter;
                    if (AdapterFactory.Adapters.TryGetValue(entity, out adapter))
                    {
                        IUpdatableObject updatable = adapter as IUpdatableObject;
                        if (updatable != null && updatable.IsAdding)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Position dans la liste d'entités d'une insertion demandée à la position donnée.
        /// </summary>
        protected virtual int BeforeInsert(int index)
        {
            return index;
        }

        /// <summary>
        /// Appelée avant l'ajout de la vue à la position donnée (-1 : à la fin) ; faux l'empêche.
        /// </summary>
        protected virtual bool BeforeAdd(object value, int index)
        {
            return !IsReadOnly;
        }

        /// <summary>
        /// Fait entrer la vue ajoutée dans l'édition qui convient à la nature de l'ajout.
        /// </summary>
        protected virtual void AfterAddInternal(object value, int index, ListViewAddState addState)
        {
            UpdatableObjectBase updatable = value as UpdatableObjectBase;
            if (updatable == null)
            {
                return;
            }

            if (addState == ListViewAddState.Committed || addState == ListViewAddState.BatchInsert || addState == ListViewAddState.Fill)
            {
                ((IUpdatableObjectInternal)updatable).TransformToAddingObject();
            }
            else if (addState == ListViewAddState.Add || addState == ListViewAddState.PendingAdding)
            {
                if (!updatable.IsEditing)
                {
                    updatable.BeginEditNew();
                }
            }
            else if (!updatable.IsEditing && addState != ListViewAddState.None)
            {
                updatable.BeginEdit();
            }
        }

        /// <summary>
        /// Appelée après l'ajout : notifie le changement du nombre et des éléments.
        /// </summary>
        protected virtual void AfterAdd(object value, int index, ListViewAddState addState)
        {
            RaisePropertyChanged("Count");
            RaisePropertyChanged(ItemProperty);
        }

        private int AddView(T view, object entity, int index, ListViewAddState addState)
        {
            if (!BeforeAdd(view, index))
            {
                return -1;
            }

            if (!IsEditing && addState != ListViewAddState.BatchInsert && addState != ListViewAddState.Fill)
            {
                BeginEdit();
            }

            int listIndex = index < 0 ? Entity.Count : BeforeInsert(index);
            if (listIndex < 0 || listIndex > Entity.Count)
            {
                listIndex = Entity.Count;
            }

            ChangeEntities(() => Entity.Insert(listIndex, entity));
            ((OwnedEditableObjectBase)(object)view).SetOwner(this, OwnerPropertyName);
            MarkModifying();

            ListViewAddState previousState = _addingState;
            _addingState = addState;
            try
            {
                AfterAddInternal(view, listIndex, addState);
                AfterAdd(view, listIndex, addState);
            }
            finally
            {
                _addingState = previousState;
            }
            return listIndex;
        }

        /// <summary>
        /// Ajoute la vue donnée à la fin ; rend sa position, ou -1 si l'ajout est refusé.
        /// </summary>
        public virtual int Add(object value)
        {
            T view = (T)value;
            return AddView(view, GetAddedEntity(view), -1, ListViewAddState.Add);
        }

        /// <summary>
        /// Ajoute la vue donnée à la fin, selon la nature d'ajout donnée ; rend sa position, ou -1 si
        /// l'ajout est refusé.
        /// </summary>
        public int Add(T value, ListViewAddState addState)
        {
            return AddView(value, GetAddedEntity(value), -1, addState);
        }

        void ICollection<T>.Add(T item)
        {
            Add((object)item);
        }

        /// <summary>
        /// Ajoute une nouvelle vue sur une nouvelle entité, en édition de création.
        /// </summary>
        public T Add()
        {
            return Insert(-1, ListViewAddState.Add);
        }

        object IListViewBase.Add()
        {
            return Add();
        }

        /// <summary>
        /// Insère une nouvelle vue sur une nouvelle entité à la position donnée, en édition de création.
        /// </summary>
        public T Insert(int index)
        {
            return Insert(index, ListViewAddState.Add);
        }

        /// <summary>
        /// Insère une nouvelle vue sur une nouvelle entité à la position donnée (-1 : à la fin).
        /// </summary>
        public T Insert(int index, ListViewAddState addState)
        {
            T view = (T)Activator.CreateInstance(AdapterFactory.GetAdapterType(GetItemEntityType()), true);
            ((IEditableAdapterBase)view).InitializeAdapterFactory(AdapterFactory);
            object entity = GetAddedEntity(view);
            AdapterFactory.RegisterAdapter(entity, (IEditableAdapterBase)view);
            return AddView(view, entity, index, addState) < 0 ? null : view;
        }

        public void Insert(int index, T item)
        {
            AddView(item, GetAddedEntity(item), index, ListViewAddState.Add);
        }

        public void Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        /// <summary>
        /// Ajoute la vue de l'entité donnée à la fin, en édition ordinaire.
        /// </summary>
        public int AddEntity(object entity)
        {
            return AddEntity(entity, ListViewAddState.AddRange);
        }

        public int AddEntity(object entity, ListViewAddState addState)
        {
            return AddView(GetView(entity), entity, -1, addState);
        }

        public void InsertEntity(int index, object entity)
        {
            InsertEntity(index, entity, ListViewAddState.AddRange);
        }

        public void InsertEntity(int index, object entity, ListViewAddState addState)
        {
            AddView(GetView(entity), entity, index, addState);
        }

        /// <summary>
        /// Type des entités de la liste.
        /// </summary>
        private Type GetItemEntityType()
        {
            Type entityType = MetaData.EditableAdapterMetaDataRepository.GetEntityType(typeof(T));
            if (entityType != null)
            {
                return entityType;
            }

            foreach (Type interfaceType in EntityType.GetInterfaces())
            {
                if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    return interfaceType.GetGenericArguments()[0];
                }
            }
            throw new InvalidOperationException("The entity type of the items of " + GetType().FullName + " is unknown.");
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Appelée avant la suppression de la vue ; faux l'empêche.
        /// </summary>
        protected virtual bool BeforeRemove(object item)
        {
            return !IsReadOnly;
        }

        /// <summary>
        /// Appelée après la suppression de la vue : notifie le changement du nombre et des éléments.
        /// </summary>
        protected virtual void AfterRemove(object value, int index)
        {
            RaisePropertyChanged("Count");
            RaisePropertyChanged(ItemProperty);
        }

        /// <summary>
        /// Appelée après le vidage de la liste.
        /// </summary>
        protected virtual void AfterClear()
        {
            RaisePropertyChanged("Count");
            RaisePropertyChanged(ItemProperty);
        }

        /// <summary>
        /// Vrai pendant la suppression d'une vue.
        /// </summary>
        public bool IsRemovingItem
        {
            get { return _isRemovingItem; }
        }

        /// <summary>
        /// Vrai pendant la suppression d'une vue ajoutée et pas encore enregistrée.
        /// </summary>
        public bool IsRemovingNewItem
        {
            get { return _isRemovingNewItem; }
        }

        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
            {
                return false;
            }

            bool wasRemovingItem = _isRemovingItem;
            bool wasRemovingNewItem = _isRemovingNewItem;
            IUpdatableObject updatable = item as IUpdatableObject;
            _isRemovingItem = true;
            _isRemovingNewItem = updatable != null && (updatable.IsAdding || updatable.IsAdded);
            try
            {
                if (!BeforeRemove(item))
                {
                    return false;
                }

                if (!IsEditing)
                {
                    BeginEdit();
                }

                ChangeEntities(() => Entity.RemoveAt(index));
                MarkModifying();
                AfterRemove(item, index);
                return true;
            }
            finally
            {
                _isRemovingItem = wasRemovingItem;
                _isRemovingNewItem = wasRemovingNewItem;
            }
        }

        public void Remove(object value)
        {
            Remove(value as T);
        }

        public void RemoveAt(int index)
        {
            Remove(this[index]);
        }

        /// <summary>
        /// Retire toutes les vues.
        /// </summary>
        public virtual void Clear()
        {
            if (Entity.Count == 0)
            {
                return;
            }

            if (!IsEditing)
            {
                BeginEdit();
            }

            ChangeEntities(() => Entity.Clear());
            MarkModifying();
            AfterClear();
        }

        #endregion

        #region Édition

        protected override void BeginEditInternal(EditState state)
        {
            _snapshot = new List<object>();
            foreach (object entity in Entity)
            {
                _snapshot.Add(entity);
            }
            base.BeginEditInternal(state);
        }

        protected override void EndEditInternal()
        {
            base.EndEditInternal();
            _snapshot = null;
        }

        /// <summary>
        /// Rend à la liste d'entités son contenu du début de l'édition.
        /// </summary>
        protected override void CancelEditInternal()
        {
            base.CancelEditInternal();

            List<object> snapshot = _snapshot;
            _snapshot = null;
            if (snapshot == null)
            {
                return;
            }

            IList entities = Entity;
            bool changed = entities.Count != snapshot.Count;
            for (int i = 0; !changed && i < snapshot.Count; i++)
            {
                changed = !ReferenceEquals(entities[i], snapshot[i]);
            }

            if (changed)
            {
                ChangeEntities(() =>
                {
                    entities.Clear();
                    foreach (object entity in snapshot)
                    {
                        entities.Add(entity);
                    }
                });
                AfterRemplacementInnerList();
            }
        }

        /// <summary>
        /// Remplace le contenu de la liste d'entités par les entités données.
        /// </summary>
        internal override bool SetValuesInternal(object entities, bool isDeepCopy)
        {
            IList list = Entity;
            ChangeEntities(() =>
            {
                list.Clear();
                foreach (object entity in (IEnumerable)entities)
                {
                    list.Add(isDeepCopy ? CloneableManager.DeepCopy(entity) : entity);
                }
            });
            AfterRemplacementInnerList();
            return true;
        }

        #endregion
    }
}
