using System;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.Data.MetaData;


namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// This describe a list property of a entity.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    /// <typeparam name="TPropertyListEntity">Type of entity in the list property</typeparam>
    /// <typeparam name="TPropertyListEntityView">Type of the entity view in the list property</typeparam>
    public class EntityListPropertyBase<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListView>
        : ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListView>,
        IEntityPropertyDescriptor, IInputPropertyDescriptor, IPropertyDescriptorTypeProvider
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TPropertyListEntity : class
        where TPropertyListEntityView : class, IViewBase<TPropertyListEntity>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityListPropertyBase{TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListView}" /> class.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        public EntityListPropertyBase(string name)
            : base(name)
        {
        }


        /// <summary>
        /// Lets the dotted path resolver continue past an indexed segment such as "Lines[0].Name"
        /// into the item view type.
        /// </summary>
        Type IPropertyDescriptorTypeProvider.GetViewType()
        {
            return typeof(TPropertyListEntityView);
        }

        /// <summary>
        /// Removal is deferred and is either a multi-item removal or a save that has already run
        /// deferred end-edit.
        /// </summary>
        private static bool IsRemovingDefferedItems(ListView<TPropertyListEntityView> items)
        {
            return items.IsRemovalDefferedInternal && (items.IsRemovingMultipleItems || items.Module.Manager.DefferedEndEditOnSaveExecuted);
        }

        /// <summary>
        /// Gets removed items.
        /// </summary>
        /// <param name="items">The value of the property.</param>
        /// <returns></returns>
        public override IList<TPropertyListEntity> GetRemovedItems(ListView<TPropertyListEntityView> items)
        {
            var result = new List<TPropertyListEntity>();
            if (IsRemovingDefferedItems(items))
            {
                // On the first call the selected items are captured into RemovingEntities. Later
                // calls return that same cached list, so the selection is read only once per
                // removal.
                if (items.RemovingEntities == null)
                {
                    foreach (TPropertyListEntityView eView in items.GetSelectedItems())
                    {
                        result.Add(eView.Entity);
                    }
                    items.RemovingEntities = result;
                }
                else
                    result = (List<TPropertyListEntity>)items.RemovingEntities;

                return result;
            }
            else
            {
                // Outside deferred removal, removed items are the children flagged IsDeleted,
                // reported by their entity key.
                for (int i = 0; i < items.ChildrenCount; i++)
                {
                    IUpdatableObject item = (IUpdatableObject)items.GetChildren(i);
                    if (item.IsDeleted)
                        result.Add((TPropertyListEntity)item.KeyOfEntity);
                }
                return new ReadOnlyCollection<TPropertyListEntity>(result);
            }
        }

        /// <summary>
        /// Gets modified items.
        /// </summary>
        /// <param name="items">The value of the property.</param>
        /// <returns></returns>
        public override ReadOnlyCollection<TPropertyListEntity> GetModifiedItems(ListView<TPropertyListEntityView> items)
        {
            // During deferred removal, items about to be removed are left out of the modified
            // list.
            var removedEntities = IsRemovingDefferedItems(items) ? GetRemovedItems(items) : new List<TPropertyListEntity>();

            //get all modified items that are not deleted
            var modifiedItems = new List<TPropertyListEntity>();
            for (int i = 0; i < items.ChildrenCount; i++)
            {
                IUpdatableObject item = (IUpdatableObject)items.GetChildren(i);
                TPropertyListEntity entity = (TPropertyListEntity)item.UpdatedEntity;
                if (item.IsModified && removedEntities.Contains(entity) == false)
                    modifiedItems.Add(entity);
            }
            return new ReadOnlyCollection<TPropertyListEntity>(modifiedItems);
        }


        /// <summary>
        /// Gets added items.
        /// </summary>
        /// <param name="items">The value of the property.</param>
        /// <returns></returns>
        public override ReadOnlyCollection<TPropertyListEntity> GetAddedItems(ListView<TPropertyListEntityView> items)
        {
            var modifiedItems = new List<TPropertyListEntity>();
            // A null list yields an empty collection here, whereas the removed and modified
            // methods dereference items directly.
            if (items != null)
            {
                for (int i = 0; i < items.ChildrenCount; i++)
                {
                    IUpdatableObject item = (IUpdatableObject)items.GetChildren(i);
                    if (item.IsAdded)
                        modifiedItems.Add((TPropertyListEntity)item.UpdatedEntity);
                }
            }
            return new ReadOnlyCollection<TPropertyListEntity>(modifiedItems);
        }



    }
}
