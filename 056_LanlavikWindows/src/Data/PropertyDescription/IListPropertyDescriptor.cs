using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    ///   List PropertyDescriptor Interface for manipulate a property
    /// </summary>
    /// <typeparam name="TPropertyListEntityView">Type of object in the list</typeparam>
    public interface IListPropertyDescriptor<TPropertyListEntityView> : IInputPropertyDescriptor where TPropertyListEntityView : class
    {
        #region properties

        /// <summary>
        ///   Gets or sets a value indicating whether allow deferred index for this binding
        /// </summary>
        /// <value>
        ///   <c>true</c> if can be deferred indexed; otherwise, <c>false</c>.
        /// </value>
        bool CanDeferredIndexing { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether the new item can be automatically move at first index
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can move to first after created] [the specified view]; otherwise, <c>false</c>.
        /// </value>
        bool CanMoveToFirstWhenCreated { get; set; }

        #endregion

        #region methods

        /// <summary>
        ///   Gets the removed, not already persistent, items
        /// </summary>
        /// <param name="items">The items</param>
        /// <returns>items list</returns>
        IList GetRemovedItems(ListView<TPropertyListEntityView> items);

        /// <summary>
        ///   Gets the modified, not already persistent, items
        /// </summary>
        /// <param name="items">The items</param>
        /// <returns>items list</returns>
        IList GetModifiedItems(ListView<TPropertyListEntityView> items);

        /// <summary>
        ///   Gets the newly added, not already persistent, items
        /// </summary>
        /// <param name="items">The items</param>
        /// <returns>items list</returns>
        IList GetAddedItems(ListView<TPropertyListEntityView> items);

        #endregion
    }
}
