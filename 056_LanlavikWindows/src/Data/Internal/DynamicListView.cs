/*
 * A list view of dynamic view items that tells data binding which columns to show and exposes its
 * items through the non-generic DynamicView interfaces. GetItemProperties builds the columns from
 * the first item's runtime properties. If the list is empty, or its first item is null or the
 * new-item placeholder, it builds them from the metadata of the child type the owner declares
 * under this list's property name instead. Both branches leave out properties typed as IList or
 * DynamicEntity. The explicit interface members pass through to the base ListView, casting between
 * DynamicView and the generic item type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using System.ComponentModel;
using System.Collections;
using Lanlavik.Windows.Data.MetaData;
using System.Windows.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Setters and Contains cast DynamicView to TDynamicEntityView, so a DynamicView of another
    /// subtype throws InvalidCastException there.
    /// </summary>
    internal class DynamicListView<TDynamicEntityView> : ListView<TDynamicEntityView>, IDynamicListView, ITypedList
        where TDynamicEntityView : DynamicView
    {
        #region ITypedList Members

        public System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null, false);
            object item = null;

            // Only the first item is sampled, so every column comes from that item's
            // TypeDescriptor properties.
            if (Count != 0)
              item = this[0];

            if (item != null && item != CollectionView.NewItemPlaceholder)
            {
                PropertyDescriptorCollection pds = TypeDescriptor.GetProperties(item);

                foreach (PropertyDescriptor pd in pds)
                {
                    // Only properties that are neither an IList nor a DynamicEntity become
                    // columns.
                    if (!typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(DynamicEntity))
                    {
                        pdc.Add(pd);
                    }
                }
            }
            else
            {
                // The list is empty: the descriptors come from the type's metadata
                IDynamicViewInternal owner = Owner as IDynamicViewInternal;
                // Requires Owner to implement IDynamicViewInternal, since the cast result is used
                // without a null check. The owner's child type descriptions are looked up with
                // this list's OwnerPropertyName as the key.
                var tdListView = owner.TypeDescription.ChildsTypeDescription[this.OwnerPropertyName];
                var meta = DynamicViewMetaDataRepository.GetFor(tdListView);

                foreach (PropertyDescriptor pd in meta.AllPropertyDescriptors)
                {
                    // The metadata set also holds the base-class members, so Values and Name from
                    // DynamicEntity and BusinessName from DynamicView are skipped here, beyond the
                    // type filter shared with the first branch.
                    if (pd.ComponentType == typeof(DynamicEntity))
                    {
                        if (pd.Name == nameof(DynamicEntity.Values) || pd.Name == nameof(DynamicEntity.Name))
                        {
                            continue;
                        }
                    }
                    else if (pd.ComponentType == typeof(DynamicView))
                    {
                        if (pd.Name == nameof(DynamicView.BusinessName))
                        {
                            continue;
                        }
                    }

                    if (!typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(DynamicEntity))
                    {
                        pdc.Add(pd);
                    }
                }
            }

            return pdc;
        }

        public string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
        {
            // The same empty name is returned whatever accessors are passed.
            return string.Empty;
        }

        #endregion

        #region IDynamicListView Members

        /// <summary>
        /// Casts the base CurrentItem, which is typed as object, to DynamicView.
        /// </summary>
        DynamicView IDynamicListView.CurrentItem { get { return (DynamicView)this.CurrentItem; } }

        #endregion

        #region IList<DynamicView> Members

        int IList<DynamicView>.IndexOf(DynamicView item)
        {
            return base.IndexOf(item);
        }

        void IList<DynamicView>.Insert(int index, DynamicView item)
        {
            base.Insert(index, item);
        }

        void IList<DynamicView>.RemoveAt(int index)
        {
            base.RemoveAt(index);
        }

        DynamicView IList<DynamicView>.this[int index]
        {
            get { return (DynamicView)base[index]; }
            set { base[index] = (TDynamicEntityView)value; }
        }

        #endregion

        #region ICollection<DynamicView> Members

        void ICollection<DynamicView>.Add(DynamicView item)
        {
            // Passing the item as object reaches an Add overload taking object, since a
            // DynamicView has no implicit conversion to TDynamicEntityView.
            this.Add((object)item);
        }

        void ICollection<DynamicView>.Clear()
        {
            this.Clear();
        }

        bool ICollection<DynamicView>.Contains(DynamicView item)
        {
            return this.Contains((TDynamicEntityView)item);
        }

        /// <summary>
        /// An item whose BusinessName is null or empty is reported as absent even when it is in the
        /// list. A null value throws when BusinessName is read.
        /// </summary>
        public override bool Contains(TDynamicEntityView value)
        {
            if (string.IsNullOrEmpty(value.BusinessName))
                return false;
            else
                return base.Contains(value);
        }

        void ICollection<DynamicView>.CopyTo(DynamicView[] array, int arrayIndex)
        {
            base.CopyTo(array, arrayIndex);
        }

        int ICollection<DynamicView>.Count
        {
            get { return base.Count; }
        }

        bool ICollection<DynamicView>.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }

        /// <summary>
        /// Finds the position first and removes by index, returning false without changing the list
        /// when IndexOf gives a negative result.
        /// </summary>
        bool ICollection<DynamicView>.Remove(DynamicView item)
        {
            int index = base.IndexOf(item);

            if (index >= 0)
            {
                base.RemoveAt(index);
                return true;
            }
            else
                return false;
        }

        #endregion

        #region IEnumerable<DynamicView> Members

        IEnumerator<DynamicView> IEnumerable<DynamicView>.GetEnumerator()
        {
            // The base enumerator is returned as IEnumerator of DynamicView, relying on
            // TDynamicEntityView deriving from DynamicView.
            return base.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return base.GetEnumerator();
        }

        #endregion

        #region IDynamicListView Members

        DynamicView IDynamicListView.Add()
        {
            // Creates and appends a new item through the base list and returns it typed as
            // DynamicView.
            return (DynamicView)base.Add();
        }

        DynamicView IDynamicListView.Insert()
        {
            // Calls the class's own parameterless Insert, not this explicit member, so there is no
            // recursion.
            return (DynamicView)this.Insert();
        }

        /// <summary>
        /// Reads and writes the same IsReadOnly flag that the ICollection member reports.
        /// </summary>
        bool IDynamicListView.IsReadOnly
        {
            get
            {
                return this.IsReadOnly;
            }
            set
            {
                this.IsReadOnly = value;
            }
        }

        DynamicView IDynamicListView.this[int index]
        {
            get
            {
                return (DynamicView)base[index];
            }
            set
            {
                // Assigning a DynamicView that is not a TDynamicEntityView throws before the base
                // list changes.
                base[index] = (TDynamicEntityView)value;
            }
        }
        #endregion
    }
}
