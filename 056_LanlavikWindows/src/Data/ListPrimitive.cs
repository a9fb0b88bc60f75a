using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Lanlavik.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Classe permettant d'exploiter les méthodes de PrimitiveView de la ListPrimitiveView associée
    /// </summary>
    public sealed class ListPrimitive<TPrimitive> : IList<TPrimitive>, IList, IListPrimitiveViewAdapterInternal
    {
        /// <summary>
        /// Every member forwards to this view, so this type keeps no state of its own. The only
        /// constructor that sets the field is internal, which means instances are always created
        /// with their view.
        /// </summary>
        private readonly ListPrimitiveView<TPrimitive> _listPrimitiveView = null;

        /// <summary>
        /// Constructeur surchargée masqué par défaut
        /// </summary>
        private ListPrimitive()
            : base()
        {
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="list">ListPrimitiveView associée</param>
        internal ListPrimitive(ListPrimitiveView<TPrimitive> list)
            : base()
        {
            _listPrimitiveView = list;
        }

        #region Propriétés

        /// <summary>
        /// Retourne la liste des PrimitiveView
        /// </summary>
        public ListPrimitiveView<TPrimitive> PrimitiveViews
        {
            get { return _listPrimitiveView; }
        }

        /// <summary>
        /// The explicit interface exposes the same view typed as OwnedEditableObjectBase. This
        /// requires ListPrimitiveView to derive from that type.
        /// </summary>
        OwnedEditableObjectBase IListPrimitiveViewAdapterInternal.PrimitiveViews
        {
            get { return PrimitiveViews; }
        }

        /// <summary>
        /// The view is reached through its IEditableAdapterBase contract, so the explicit
        /// implementations below dispatch to the view's interface members.
        /// </summary>
        private IEditableAdapterBase ListViewEditableAdapter
        {
            get { return _listPrimitiveView; }
        }
        #endregion

        #region IList<TPrimitive> Interface Implementation

        /// <summary>
        /// Indexeur principal, appel à PrimitiveView[index]
        /// </summary>
        public TPrimitive this[int index]
        {
            // Reads the current value of the PrimitiveView at that index, whatever its edit state.
            // Out-of-range indices are handled by the view's indexer.
            get { return _listPrimitiveView[index].Value; }
            set
            {
                PrimitiveView<TPrimitive> primitiveView = _listPrimitiveView[index];
                // BeginEdit is called before the value is written, so the change goes through the
                // edit cycle of the PrimitiveView. No EndEdit is called here, so the item is left
                // in edit mode for the owner to commit or cancel.
                primitiveView.BeginEdit();
                primitiveView.Value = value;
            }
        }

        /// <summary>
        /// Enumerateur de type générique
        /// </summary>
        public IEnumerator<TPrimitive> GetEnumerator()
        {
            // A new enumerator is created on each call, capturing the view's version at that
            // moment.
            return new Enumerator(_listPrimitiveView);
        }

        #endregion

        #region IList<TPrimitive> and IList Interface Implementation

        /// <summary>
        /// Retourne le nombre d'éléments 
        /// </summary>
        public int Count { get { return _listPrimitiveView.Count; } }

        /// <summary>
        /// retourne <see langword="true"/> si la taille de la collection ne peut être modifiée, sinon <see langword="false"/>.
        /// </summary>
        public bool IsFixedSize { get { return _listPrimitiveView.IsFixedSize; } }

        /// <summary>
        /// Retourne <see langword="true"/> si la collection est en lecture seule, sinon <see langword="false"/>.
        /// </summary>
        public bool IsReadOnly { get { return _listPrimitiveView.IsReadOnly; } }

        /// <summary>
        /// Retourne  <see langword="true"/> si l'accès à la collection est synchronisé (thread-safe), sinon <see langword="false"/>.
        /// </summary>
        public bool IsSynchronized { get { return _listPrimitiveView.IsSynchronized; } }

        /// <summary>
        /// retourne un objet qui peut être utilisé pour synchroniser l'accès à la collection.
        /// </summary>
        public object SyncRoot { get { return _listPrimitiveView.SyncRoot; } }

        /// <summary>
        /// Ajoute une nouvelle PrimitiveView avec la valeur par défaut
        /// </summary>
        /// <returns>Indice de la PrimitiveView dans la ListPrimitiveView (-1 si non trouvé)</returns>
        public int Add()
        {
            // The index is looked up again after the add, because the view's Add returns the item,
            // not its position.
            PrimitiveView<TPrimitive> newItem = _listPrimitiveView.Add();
            // Returns -1 if the new item is not found in the view.
            return _listPrimitiveView.IndexOf(newItem);
        }

        /// <summary>
        /// Ajoute une nouvelle PrimitiveView validée
        /// </summary>
        /// <param name="value">Valeur de la PrimitiveView ajoutée</param>
        /// <returns>Indice de la PrimitiveView dans la ListPrimitiveView</returns>
        public int Add( TPrimitive value )
        {
            // A value added through this overload, or through the IList and ICollection overloads,
            // is committed immediately.
            return Add( value, ListViewAddState.Committed );
        }

        /// <summary>
        /// Ajoute une nouvelle PrimitiveView
        /// </summary>
        /// <param name="value">Valeur de la PrimitiveView ajoutée</param>
        /// <param name="addState">Mode d'ajout de la PrimitiveView</param>
        /// <returns>Indice de la PrimitiveView dans la ListPrimitiveView</returns>
        /// <exception cref="ArgumentException">Valeur dupliquée dans la ListPrimitiveView</exception>
        public int Add(TPrimitive value, ListViewAddState addState)
        {
            // The index returned is the one reported by the view. Duplicate values are documented
            // to throw ArgumentException.
            return _listPrimitiveView.AddEntity(value, addState);
        }

        /// <summary>
        /// Ajoute une nouvelle liste comma PrimitiveView
        /// </summary>
        /// <param name="values">Valeurs des PrimitiveView ajoutées à la liste</param>
        /// <returns>Liste des indices des PrimitiveView ajoutées dans la ListPrimitiveView</returns>
        /// <exception cref="ArgumentException">Valeur dupliquée dans la ListPrimitiveView</exception>
        public IList<int> AddRange(IEnumerable<TPrimitive> values)
        {
            // The added values are reported by their indices in the view, in the order returned.
            return _listPrimitiveView.AddRangeEntity(values);
        }

        void IListPrimitiveViewAdapterInternal.AddRange(IEnumerable values)
        {
            // The cast requires an IEnumerable<TPrimitive>. Any other sequence throws
            // InvalidCastException before anything is added.
            AddRange((IEnumerable<TPrimitive>)values);
        }

        /// <summary>
        /// Insert une nouvelle PrimitiveView avec la valeur par défaut à son nouvel emplacement
        /// </summary>
        /// <returns>Indice de la PrimitiveView dans la ListPrimitiveView (-1 si non trouvé)</returns>
        public int Insert()
        {
            // Inserts a new item at the view's current position.
            return Insert(_listPrimitiveView.CurrentPosition);
        }

        /// <summary>
        /// Insert une nouvelle PrimitiveView avec la valeur par défaut à l'emplacement correspondant à l'indice transmis
        /// </summary>
        /// <param name="index">Indice d'insertion de la PrimitiveView</param>
        /// <returns>Indice de la PrimitiveView dans la ListPrimitiveView (-1 si non trouvé)</returns>
        public int Insert(int index)
        {
            // As with Add, the position is read back from the view after the insert.
            PrimitiveView<TPrimitive> newItem = _listPrimitiveView.Insert(index);
            return _listPrimitiveView.IndexOf(newItem);
        }

        /// <summary>
        /// Insert une nouvelle PrimitiveView à l'emplacement correspondant à l'indice transmis
        /// </summary>
        /// <param name="index">Indice d'insertion de la PrimitiveView</param>
        /// <param name="value">Valeur de la PrimitiveView</param>
        /// <exception cref="ArgumentException">Valeur dupliquée dans la ListPrimitiveView</exception>
        public void Insert(int index, TPrimitive value)
        {
            Insert(index, value, ListViewAddState.Committed);
        }

        /// <summary>
        /// Insert une nouvelle PrimitiveView à l'emplacement correspondant à l'indice transmis
        /// </summary>
        /// <param name="index">Indice d'insertion de la PrimitiveView</param>
        /// <param name="value">Valeur de la PrimitiveView</param>
        /// <param name="addState">Mode d'ajout de la PrimitiveView</param>
        /// <exception cref="ArgumentException">Valeur dupliquée dans la ListPrimitiveView</exception>
        public void Insert(int index, TPrimitive value, ListViewAddState addState)
        {
            // The item is always inserted as PendingAdding, whatever addState is passed. The value
            // must be set before the add is committed, so that the committed item never holds the
            // default value.
            PrimitiveView<TPrimitive> newItem = _listPrimitiveView.Insert(index, ListViewAddState.PendingAdding);
            newItem.Value = value;
            // With any state other than Committed, the item stays pending. The caller must then
            // end or cancel the edit.
            if (addState == ListViewAddState.Committed)
            {
                newItem.ForceEndEditOnAdding();
            }
        }

        /// <summary>
        /// Supprimer l'ensemble de PrimitiveView de la ListPrimitiveView
        /// </summary>
        public void Clear()
        {
            _listPrimitiveView.Clear();
        }

        /// <summary>
        /// Supprime la première occurrence de PrimitiveView de la ListPrimitiveView
        /// </summary>
        /// <returns> <see langword="true"/> si l'élément est supprimée avec succès, sinon <see langword="false"/>.</returns>
        public bool Remove(TPrimitive value)
        {
            // Only the first occurrence is removed. A return of false means no equal value was
            // found, and the list is left unchanged.
            int index = IndexOf(value);

            if (index >= 0)
            {
                _listPrimitiveView.RemoveAt(index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Supprime la PrimitiveView à l'indice spécifié
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">Index &lt; 0 or Index &gt;= Count</exception>
        public void RemoveAt(int index)
        {
            _listPrimitiveView.RemoveAt(index);
        }

        /// <summary>
        /// Supprime la PrimitiveView correspondant à la position actuelle de ListPrimitiveView
        /// </summary>
        public void RemoveCurrentItem()
        {
            _listPrimitiveView.RemoveCurrentItem();
        }

        /// <summary>
        /// Vérifie si la ListPrimitiveView contient la PrimitiveView spécifiée.
        /// </summary>
        /// <returns> <see langword="true"/> si la PrimitiveView existe dans la ListPrimitiveView, sinon <see langword="false"/>.</returns>
        public bool Contains(TPrimitive value)
        {
            // Contains and IndexOf search the inner list of values, not the PrimitiveView items.
            // Equality therefore follows TPrimitive. The first equal value wins even if the list
            // holds duplicates.
            return _listPrimitiveView.InnerList.Contains(value);
        }

        /// <summary>
        /// Retourne la PrimitiveView de la valeur à l'index spécifié
        /// </summary>
        public PrimitiveView<TPrimitive> GetPrimitiveViewOfIndex(int index)
        {
            return _listPrimitiveView.GetPrimitiveViewOfIndex(index);
        }

        /// <summary>
        /// Copie les éléments de la collection dans un tableau spécifié, à partir d'un index du tableau donné
        /// </summary>
        /// <param name="array">Destination du tableau</param>
        /// <param name="index">Index du tableau à partir de laquelle sont copiés les éléments</param>
        public void CopyTo(System.Array array, int index)
        {
            // Every element is copied, starting at array[index], and the target array is not
            // checked beforehand. A too-short array or an incompatible element type makes SetValue
            // throw part way through, leaving the earlier elements already written. For example,
            // with 3 items and index 2, slots 2, 3 and 4 are written.
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], i + index);
            }
        }

        ///<summary>
        ///Retourne l'indice de la PrimitiveView de la première occurence pour une valeur dans la ListPrimitiveView
        ///</summary>
        public int IndexOf(TPrimitive value)
        {
            return _listPrimitiveView.InnerList.IndexOf(value);
        }

        /// <summary>
        /// Fonction de rafraichissement de la taille de la ListPrimitiveView
        /// </summary>
        public void Refresh()
        {
            _listPrimitiveView.Refresh();
        }

        #endregion

        #region Implementation Explicite de System.Collections.IList

        int IList.Add(object value)
        {
            // The object is cast to TPrimitive. A null value for a value type, or a value of
            // another type, throws before the list is touched.
            return this.Add((TPrimitive)value);
        }

        void IList.Clear()
        {
            this.Clear();
        }

        bool IList.Contains(object value)
        {
            return this.Contains((TPrimitive)value);
        }

        int IList.IndexOf(object value)
        {
            return this.IndexOf((TPrimitive)value);
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (TPrimitive)value);
        }

        bool IList.IsFixedSize
        {
            get { return this.IsFixedSize; }
        }

        bool IList.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }

        void IList.Remove(object value)
        {
            // The boolean result of Remove is discarded, so removing an absent value through IList
            // is silently ignored.
            this.Remove((TPrimitive)value);
        }

        void IList.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }

            set
            {
                // Goes through the typed indexer, so the same BeginEdit rule applies.
                this[index] = (TPrimitive)value;
            }
        }

        #endregion

        #region Implementation Explicite de System.Collections.ICollection

        void ICollection.CopyTo(Array array, int index)
        {
            this.CopyTo(array, index);
        }

        int ICollection.Count
        {
            get { return this.Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return this.IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return this.SyncRoot; }
        }

        #endregion

        #region Implementation Explicite de System.Collections.IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region Implementation Explicite de System.Collections.Generic.IList

        int IList<TPrimitive>.IndexOf(TPrimitive item)
        {
            return this.IndexOf(item);
        }

        void IList<TPrimitive>.Insert(int index, TPrimitive item)
        {
            this.Insert(index, item);
        }

        void IList<TPrimitive>.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        TPrimitive IList<TPrimitive>.this[int index]
        {
            get
            {
                return this[index];
            }

            set
            {
                this[index] = value;
            }
        }

        #endregion

        #region Implementation Explicite de System.Collections.Generic.ICollection

        void ICollection<TPrimitive>.Add(TPrimitive item)
        {
            // The index returned by Add is dropped, because ICollection<T>.Add returns void.
            this.Add(item);
        }

        void ICollection<TPrimitive>.Clear()
        {
            this.Clear();
        }

        bool ICollection<TPrimitive>.Contains(TPrimitive item)
        {
            return this.Contains(item);
        }

        void ICollection<TPrimitive>.CopyTo(TPrimitive[] array, int arrayIndex)
        {
            // The generic CopyTo goes through the Array-based overload, so each element is written
            // with SetValue, one at a time.
            this.CopyTo(array, arrayIndex);
        }

        int ICollection<TPrimitive>.Count
        {
            get { return this.Count; }
        }

        bool ICollection<TPrimitive>.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }

        bool ICollection<TPrimitive>.Remove(TPrimitive item)
        {
            return this.Remove(item);
        }

        #endregion

        #region Implementation Explicite de System.Collections.Generic.IEnumerable

        IEnumerator<TPrimitive> IEnumerable<TPrimitive>.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region IEditableAdapterBase Member

        void IEditableAdapterBase.InitializeEntity(object entity)
        {
            ListViewEditableAdapter.InitializeEntity(entity);
        }
        void IEditableAdapterBase.InitializeAdapterFactory(EditableAdapterFactory factory)
        {
            ListViewEditableAdapter.InitializeAdapterFactory(factory);
        }
        object IEditableAdapterBase.Entity
        {
            get { return ListViewEditableAdapter.Entity; }
        }
        Type IEditableAdapterBase.EntityType
        {
            get { return ListViewEditableAdapter.EntityType; }
        }
        #endregion

        #region IOwnedBindableObjectBase Member

        /// <summary>
        /// The ownership tree is that of the view. This adapter never appears as a separate node,
        /// and it reports the view's owner and children.
        /// </summary>
        int IOwnedBindableObjectBase.ChildrenCount
        {
            get { return ((IOwnedBindableObjectBase)_listPrimitiveView).ChildrenCount; }
        }
        IOwnedBindableObjectBase IOwnedBindableObjectBase.GetChildren(int index)
        {
            return ((IOwnedBindableObjectBase)_listPrimitiveView).GetChildren(index);
        }
        IOwnedBindableObjectBase IOwnedBindableObjectBase.Owner
        {
            get { return ((IOwnedBindableObjectBase)_listPrimitiveView).Owner; }
        }
        string IOwnedBindableObjectBase.OwnerPropertyName
        {
            get { return ((IOwnedBindableObjectBase)_listPrimitiveView).OwnerPropertyName; }
        }

        /// <summary>
        /// Retourne si l'objet passé en paramètre est le parent de l'objet courant.
        /// </summary>
        /// <param name="item">Objet à tester</param>
        /// <returns>True si l'objet passé en paramètre est le parent de l'objet courant, false sinon.</returns>
        bool IOwnedBindableObjectBase.IsOwnerOf(object item)
        {
            return ((IOwnedBindableObjectBase)_listPrimitiveView).IsOwnerOf(item);
        }

        void IOwnedBindableObjectBaseInternal.ResetOwner()
        {
            ((IOwnedBindableObjectBaseInternal)_listPrimitiveView).ResetOwner();
        }

        #endregion

        #region IBindableObjectBase Member

        void IBindableObjectBaseInternal.DisableRaisePropertyChanged()
        {
            ((IBindableObjectBaseInternal)_listPrimitiveView).DisableRaisePropertyChanged();
        }

        void IBindableObjectBaseInternal.EnableRaisePropertyChanged()
        {
            ((IBindableObjectBaseInternal)_listPrimitiveView).EnableRaisePropertyChanged();
        }

        void IBindableObjectBaseInternal.RaisePropertyChanged(string propertyName)
        {
             ((IBindableObjectBaseInternal)_listPrimitiveView).RaisePropertyChanged(propertyName);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Handlers are attached directly to the view's event. The sender a handler receives is
        /// therefore whatever the view passes, and not this adapter.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _listPrimitiveView.PropertyChanged += value;
            }

            remove
            {
                _listPrimitiveView.PropertyChanged -= value;
            }
        }

        #endregion

        #region INotifyCollectionChanged Members

        /// <summary>
        /// As with PropertyChanged, collection change handlers are stored on the view, so
        /// subscribing through this adapter or through the view is equivalent.
        /// </summary>
        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add
            {
                _listPrimitiveView.CollectionChanged += value;
            }

            remove
            {
                _listPrimitiveView.CollectionChanged -= value;
            }
        }

        #endregion

        /// <summary>
        /// Class interne représentant le principal Enumerateur dans le cas des List DataView.<br/>
        /// Permet d'aller à l'item suivant, fournit l'index de l'item courant et l'item courant lui-même.
        /// </summary>
        [Serializable]
        internal struct Enumerator : IEnumerator<TPrimitive>, IDisposable, System.Collections.IEnumerator
        {

            /// <summary>
            /// The list reference is not serialized. A deserialized enumerator has a null list and
            /// cannot be used.
            /// </summary>
            [NonSerialized]
            private ListPrimitiveView<TPrimitive> list;
            private int index;
            private readonly int version;
            private TPrimitive current;

            /// <summary>
            /// Constructeur de l'énumérateur
            /// </summary>
            /// <param name="list">La PrimitiveListView à énumérer.</param>
            internal Enumerator(ListPrimitiveView<TPrimitive> list)
            {
                this.list = list;
                this.index = 0;
                // The list version is captured once, and every later MoveNext and Reset compares
                // against it. Reset keeps this captured version, so after any list change the
                // enumerator can never be reused.
                this.version = list.VersionInternal;
                this.current = default(TPrimitive);
            }

            /// <summary>
            /// Méthode servant dans le pattern DISPOSABLE de .NET, mais qui ne sert à rien ici.<br/>
            /// Nécessaire devant être là pour satisfaire l'interface IDisposable.
            /// </summary>
            public void Dispose()
            {
            }

            /// <summary>
            /// Méthode allant à l'item suivant de la PrimitiveListeView à énumérer.
            /// </summary>
            /// <returns>True si n'est pas arrivé à la dernière position, False sinon.</returns>
            public bool MoveNext()
            {
                // Fast path: yields while the list's version still equals the one captured at
                // construction and the index is in range. Any change to the list after the
                // enumerator was created sends the next call to MoveNextRare, which throws.
                if ((this.version == list.VersionInternal) && ((this.index < list.Count)))
                {
                    this.current = list[this.index].Value;
                    this.index++;
                    return true;
                }

                return this.MoveNextRare();
            }

            /// <summary>
            /// Méthode passant à l'item suivant dans le cas où la valeur de l'index est incorrect.<br/>
            /// Utilisé pour apporter une gestion des cas d'exception.
            /// </summary>
            /// <returns>False; lève une exception si la version de la PrimitiveListeView est incorrecte.</returns>
            private bool MoveNextRare()
            {
                // A version change is only reported here, on the following MoveNext call. A value
                // already read into current stays readable.
                if (this.version != list.VersionInternal)
                {
                    throw new InvalidOperationException("Invalid Failed Version");
                }
                // Setting index to Count + 1 marks the enumerator as finished. The non-generic
                // Current checks for this value and throws. With 3 items, index becomes 4.
                this.index = list.Count + 1;
                this.current = default(TPrimitive);
                return false;
            }

            /// <summary>
            /// Méthode retournant la valeur de l'item courant.
            /// </summary>
            public TPrimitive Current
            {
                get
                {
                    return this.current;
                }
            }

            /// <summary>
            /// Méthode gérant l'item courant qui retourne Current.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // An index of 0 means MoveNext has not yet been called, and Count + 1 means
                    // enumeration has finished. In both cases the non-generic Current throws,
                    // while the generic Current returns default(TPrimitive). This test reads the
                    // live Count. If items are removed after the end was reached, the index no
                    // longer equals Count + 1 and the check passes.
                    if ((this.index == 0) || (this.index == (list.Count + 1)))
                    {
                        throw new InvalidOperationException("InvalidOperation_EnumOpCantHappen");
                    }
                    return this.Current;
                }
            }

            /// <summary>
            /// Méthode retournant l'énumérateur à sa position d'origine.
            /// </summary>
            void System.Collections.IEnumerator.Reset()
            {
                if (this.version != list.VersionInternal)
                {
                    throw new InvalidOperationException("InvalidOperation_EnumFailedVersion");
                }
                // Resetting puts the enumerator back before the first item, and the next MoveNext
                // reads index 0. Reset throws if the list has changed since construction.
                this.index = 0;
                this.current = default(TPrimitive);
            }
        }

    }
}
