/*
 * Presents a list of primitive values as a list of editable PrimitiveView items. Each raw value in
 * Entity is wrapped in a PrimitiveEntity held in a private parallel list whose positions mirror
 * Entity. The wrappers are rebuilt on initialization and on inner-list replacement, kept in step
 * on add, insert and remove, and written back into Entity when an item's edit ends. Index and
 * entity lookups requested by the base ListView are answered from this parallel list, and value
 * changes raised by items are passed on to the list's property descriptor when one is present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Data.Backup;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    public abstract class ListPrimitiveView<TPrimitive> : ListView<PrimitiveView<TPrimitive>>, IListPrimitiveViewInternal, IObjectWithAdapter
    {
        /// <summary>
        /// Parallel list of wrappers in which position i wraps Entity[i] while the two are in sync.
        /// When its count differs from the inner list, CanClearCancelEdit reports true and
        /// GetEntityFromIndex may rebuild it.
        /// </summary>
        private readonly List<PrimitiveEntity<TPrimitive>> _primitiveList = new List<PrimitiveEntity<TPrimitive>>();

        /// <summary>
        /// Reflection handles for private ListCollectionView fields. They are static, so there is
        /// one pair per closed TPrimitive type, looked up on the first AfterCreateView and then
        /// reused.
        /// </summary>
        private static FieldInfo _fiItemConstructor;
        private static FieldInfo _fiIsItemConstructorValid;

        #region construtor
        protected ListPrimitiveView()
        {
        }

        #endregion

        #region Values Evolved
        private ListPrimitive<TPrimitive> _listPrimitiveAdapter;

        /// <summary>
        /// Created on first read and reused afterwards; this is the object
        /// IObjectWithAdapter.GetAdapter returns.
        /// </summary>
        internal ListPrimitive<TPrimitive> PrimitiveValues
        {
            get
            {
                if (_listPrimitiveAdapter == null)
                {
                    _listPrimitiveAdapter = new ListPrimitive<TPrimitive>(this);
                }
                return _listPrimitiveAdapter;
            }
        }

        #endregion

        #region InnerList et Version.
        internal IList InnerList
        {
            get
            {
                return Entity;
            }
        }

        internal int VersionInternal
        {
            get
            {
                return Version;
            }
        }

        #endregion

        #region Progressive Memento.
        internal sealed override ProgressiveMemento CreateProgressiveMementoInternal(ProgressiveMemento childMemento)
        {
            return new ListPrimitiveProgressiveMemento(Entity, _primitiveList, this, childMemento);
        }

        #endregion

        #region Initialization
        /// <summary>
        /// Rebuilds the parallel list. Existing wrappers are released from their owner walking
        /// backwards, so RemoveAt never shifts an item not yet visited. Then one new
        /// PrimitiveEntity is created per Entity element, in order. Example: Entity {3, 7} gives
        /// wrappers [3] and [7] at indexes 0 and 1.
        /// </summary>
        private void InitializePrimitiveList()
        {
            for (int i = _primitiveList.Count - 1; i >= 0; i--)
            {
                IEditableAdapterBase adapter = AdapterFactory.GetAdapter(_primitiveList[i], this);
                ((IOwnedBindableObjectBaseInternal)adapter).ResetOwner();
                _primitiveList.RemoveAt(i);
            }
            for (int i = 0; i < Entity.Count; i++)
            {
                // The cast requires every element of Entity to be a TPrimitive.
                TPrimitive item = (TPrimitive)Entity[i];
                PrimitiveEntity<TPrimitive> primitiveEntity = new PrimitiveEntity<TPrimitive>(item);
                _primitiveList.Add(primitiveEntity);
            }
        }

        protected sealed override void Initialize(IList innerList)
        {
            // Wrappers are built only after the base initialization, from whatever Entity holds at
            // that point.
            base.Initialize(innerList);

            InitializePrimitiveList();
        }

        #endregion

        #region Construction des objets d'un dataGrid.
        /// <summary>
        /// Stores the parameterless PrimitiveView constructor in the wrapped ListCollectionView's
        /// private item-constructor field and marks it valid. The view then creates new items, for
        /// example rows added in a grid, as PrimitiveView instances. The field handles are fetched
        /// once and cached.
        /// </summary>
        private void InitializeTypeConstructor()
        {
            if (_fiItemConstructor == null)
            {
                _fiItemConstructor = typeof(ListCollectionView).GetField("_itemConstructor", BindingFlags.Instance | BindingFlags.NonPublic);
            }
            if (_fiIsItemConstructorValid == null)
            {
                _fiIsItemConstructorValid = typeof(ListCollectionView).GetField("_isItemConstructorValid", BindingFlags.Instance | BindingFlags.NonPublic);
            }

            ConstructorInfo info = typeof(PrimitiveView<TPrimitive>).GetConstructor(Type.EmptyTypes);

            _fiItemConstructor.SetValue(this.InnerCollectionView, info);
            _fiIsItemConstructorValid.SetValue(this.InnerCollectionView, true);
        }

        /// <summary>
        /// Runs once the inner collection view exists, because both steps below act on
        /// InnerCollectionView.
        /// </summary>
        internal sealed override void AfterCreateView()
        {
            InitializeTypeConstructor();
            ((INotifyCollectionChanged)this.InnerCollectionView.SortDescriptions).CollectionChanged += ListPrimitive_CollectionChanged;
            base.AfterCreateView();
        }

        private static void ListPrimitive_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
            }
        }

        #endregion

        #region RemplacementInnerList
        /// <summary>
        /// The parallel list is rebuilt before the base method runs, so the base logic already sees
        /// wrappers for the new inner list.
        /// </summary>
        protected sealed override void AfterRemplacementInnerList()
        {
            InitializePrimitiveList();
            base.AfterRemplacementInnerList();
        }

        #endregion

        #region Clear.
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool CanClearCancelEdit
        {
            get
            {
                // Reports a pending cancel when the two lists differ in length, for example 3
                // wrappers against 4 values; otherwise the base rule decides.
                return _primitiveList.Count != InnerList.Count
                    || base.CanClearCancelEdit;
            }
        }

        #endregion

        #region Valeurs.
        public PrimitiveView<TPrimitive> GetPrimitiveViewOfIndex(int index)
        {
            return this[index];
        }

        /// <summary>
        /// Reads the wrapper at index. If the index is past the parallel list while no edit is in
        /// progress, the list is treated as stale, rebuilt from Entity and read again. During an
        /// edit, or if the rebuilt list is still too short, the ArgumentOutOfRangeException
        /// propagates.
        /// </summary>
        protected sealed override object GetEntityFromIndex(int index)
        {
            try
            {
                return _primitiveList[index];
            }
            catch (ArgumentOutOfRangeException)
            {
                if (EditState == EditState.None)
                {
                    InitializePrimitiveList();
                    return _primitiveList[index];
                }
                throw;
            }
        }

        protected sealed override int GetIndexFromEntity(object realItem)
        {
            // The cast rejects anything that is not a PrimitiveEntity of this type. Wrappers not
            // found in the parallel list fall back to the base lookup.
            PrimitiveEntity<TPrimitive> realobj = (PrimitiveEntity<TPrimitive>)realItem;
            int index = _primitiveList.IndexOf(realobj);
            if (index != -1)
            {
                return index;
            }
            return base.GetIndexFromEntity(realItem);
        }

        #endregion

        #region Ajouter
        public int Add(TPrimitive value)
        {
            return AddEntity(value);
        }

        /// <summary>
        /// Autorisation de passer des PrimitiveView<TPrimitive> et des TPrimitive.
        /// </summary>
        public override int Add(object value)
        {
            // Views take the base path. Any other value is cast to TPrimitive, which throws if it
            // is neither, for example a string added to a list of int.
            if (value is IEntityViewBase)
            {
                return base.Add(value);
            }
            //On accepte ici de mettre le type TPrimitive.
            return AddEntity((TPrimitive)value);
        }

        public int AddEntity(TPrimitive value, ListViewAddState addState)
        {
            // Each call creates a new wrapper, so adding the same value twice yields two distinct
            // entities.
            PrimitiveEntity<TPrimitive> entity = new PrimitiveEntity<TPrimitive>(value);
            return AddEntity(entity, addState);
        }

        public IList<int> AddRangeEntity(IEnumerable<TPrimitive> values)
        {
            // Wrapping is deferred: each value is wrapped as the base AddRangeEntity enumerates
            // the sequence. No validation is triggered for the range.
            var valuesEntities = values.Select(item => new PrimitiveEntity<TPrimitive>(item));
            return this.AddRangeEntity(valuesEntities, ListViewAddRangeTriggerValidation.NoValidation);
        }

        #endregion

        #region Insérer.
        public void Insert(int index, TPrimitive value, ListViewAddState addState)
        {
            // An empty item view is inserted first, and the value is then assigned through the
            // Value property rather than at construction.
            PrimitiveView<TPrimitive> itemView = Insert(index, addState);
            itemView.Value = value;
        }

        protected sealed override void AfterAddInternal(object value, int index, ListViewAddState addState)
        {
            PrimitiveEntity<TPrimitive> primitiveEntity = ((PrimitiveView<TPrimitive>)value).Entity;
            // Keeps the parallel list aligned with the insertion position. An index at or past the
            // end appends, so index 5 on 3 wrappers lands at position 3.
            if (index < _primitiveList.Count)
            {
                _primitiveList.Insert(index, primitiveEntity);
            }
            else
            {
                _primitiveList.Add(primitiveEntity);
            }
            base.AfterAddInternal(value, index, addState);
        }

        protected sealed override object GetAddedEntity(object entityView)
        {
            // Gives the base the raw primitive instead of the wrapper, so the inner list stores
            // TPrimitive values. Anything that is not a primitive wrapper throws
            // InvalidOperationException.
            IPrimitiveEntityInternal entity = base.GetAddedEntity(entityView) as IPrimitiveEntityInternal;
            if (entity != null)
            {
                return entity.Value;
            }
            throw new InvalidOperationException();
        }

        #endregion

        #region Supprimer.
        protected sealed override void AfterRemove(object value, int index)
        {
            IPrimitiveViewInternal realValue = value as IPrimitiveViewInternal;
            // The removed view must wrap the entity stored at index before that entry is dropped,
            // so the parallel list and the inner list lose the same position. A mismatch throws
            // ArgumentException.
            if (!_primitiveList[index].Equals(realValue.Entity))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "value does not match the index {0}.", index), "value");
            }
            _primitiveList.RemoveAt(index);
            base.AfterRemove(value, index);
        }

        #endregion

        #region Autres.
        public override bool Contains(PrimitiveView<TPrimitive> value)
        {
            // Membership is tested against the wrappers in the parallel list through the view's
            // underlying entity, not against the raw values in Entity.
            return _primitiveList.Contains((PrimitiveEntity<TPrimitive>)AdapterFactory.GetEntity(value));
        }

        #endregion

        #region EndEdit.
        /// <summary>
        /// After the base end-edit, copies the edited wrapper's value back into Entity at the
        /// wrapper's position in the parallel list, which matches the inner-list index. Children
        /// that are not primitive views, and wrappers no longer in the list, leave Entity
        /// unchanged.
        /// </summary>
        protected sealed override void EndEditIsExecutedOn(OwnedEditableObjectBase children)
        {
            base.EndEditIsExecutedOn(children);

            IPrimitiveViewInternal primitiveView = children as IPrimitiveViewInternal;
            if (primitiveView != null)
            {
                PrimitiveEntity<TPrimitive> primitiveEntity = (PrimitiveEntity<TPrimitive>)primitiveView.Entity;
                int index = _primitiveList.IndexOf(primitiveEntity);
                if (index != -1)
                {
                    Entity[index] = primitiveEntity.Value;
                }
            }
        }

        #endregion

        #region IListPrimitiveView

        /// <summary>
        /// Gets the <see cref="IEntityListPrimitivePropertyInternal{TPrimitive}"/> instance static of the current listview, can be null,
        /// </summary>
        private IEntityListPrimitivePropertyInternal<TPrimitive> ListPrimitivePropertyDescriptor
        {
            // Null when the list has no property descriptor. Throws NullReferenceException when a
            // descriptor exists but is not the primitive-list kind for TPrimitive.
            get
            {
                IEntityListPrimitivePropertyInternal<TPrimitive> listPrimitivePropertyDescriptor = null;

                if (this.ListPropertyDescriptor != null)
                {
                    listPrimitivePropertyDescriptor = this.ListPropertyDescriptor as IEntityListPrimitivePropertyInternal<TPrimitive>;

                    if (listPrimitivePropertyDescriptor == null)
                        throw new NullReferenceException(string.Format(CultureInfo.CurrentCulture, "The {0} instance static can not be obtained.", typeof(IEntityListPrimitivePropertyInternal<TPrimitive>).Name));
                }
                return listPrimitivePropertyDescriptor;
            }
        }

        /// <summary>
        /// Called from PrimitiveView's static Changing handler, with this list passed as the
        /// source. Like OnItemChanged, it does nothing when there is no descriptor.
        /// </summary>
        internal void OnItemChanging(UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs)
        {
            if (this.ListPrimitivePropertyDescriptor != null)
            {
                this.ListPrimitivePropertyDescriptor.OnItemChanging(this, eventArgs);
            }
        }

        internal void OnItemChanged(UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs)
        {
            if (this.ListPrimitivePropertyDescriptor != null)
            {
                this.ListPrimitivePropertyDescriptor.OnItemChanged(this, eventArgs);
            }
        }

        #endregion

        #region IObjectWithAdapter Members
        object IObjectWithAdapter.GetAdapter()
        {
            return PrimitiveValues;
        }
        #endregion
    }
}
