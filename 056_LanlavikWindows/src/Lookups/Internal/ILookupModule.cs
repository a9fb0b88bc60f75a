namespace Lanlavik.Windows.Lookups.Internal
{
    using System;
    using System.Collections;

    using Lanlavik.ComponentModel.Internal;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Lookups.Internal.Events;

    /// <summary>
	/// ILookupModule
	/// </summary>
    public interface ILookupModule : ILookupEventOwner
    {
        #region Properties
        #region MANAGER

        /// <summary>
		/// Gets the type of the key of the entities.
		/// </summary>
		/// <value>The key type.</value>
		Type KeyType
		{
			// Type of the keys used in SelectedKeys and passed to KeyToItem.
			get;
		}

		/// <summary>
		/// Gets the type of the item of the entities.
		/// </summary>
		/// <value>The item type.</value>
		Type ItemType
		{
			get;
		}

    /// <summary>
    /// Gets the kind of lookup to be used to be displayed
    /// </summary>
    LookupKindBase CurrentKind
    { get; }

    /// <summary>
    /// Indexer of lookupModule
    /// </summary>
    IList SelectedKeys
    {
        get;
    }

    #endregion

    /// <summary>
    /// Gets a value indicating whether this instance is multi selection.
    /// </summary>
    /// <value><c>true</c> if this instance is multi selection; otherwise, <c>false</c>.</value>
    bool IsMultiSelection
    {
      get;
    }

		/// <summary>
		/// Gets a value indicating whether this instance is nullable.
		/// </summary>
		/// <value><c>true</c> if this instance is nullable; otherwise, <c>false</c>.</value>
		bool IsNullable
		{
			get;
		}

        /// <summary>
        /// Key used when nothing is selected.
        /// </summary>
        object DefaultKey
        {
            get;
        }

        /// <summary>
        /// Item that stands for "no selection" when the module is nullable.
        /// </summary>
        object EmptyEntity
        {
            get;
        }

        #region Selected Values and Keys

        /// <summary>
        /// Manager currently driving this module; it can be replaced.
        /// </summary>
        LookupManagerBase CurrentManager
        {
            get;
            set;
        }

       /// <summary>
       /// Items loaded for display.
       /// </summary>
       IList Items
        {
            get;
        }

        /// <summary>
        /// Converts between items, their display text and their keys; the generic interface gives
        /// typed versions of the same conversions.
        /// </summary>
        string ItemToText(object item);
        string ItemToLongText(object item);
        object ItemToKey(object item);
    
        /// <summary>
        /// Returns the item matching the typed text.
        /// </summary>
        object TextToItem(string text);

        object KeyToItem(object value);



        /// <summary>
        /// Builds the selection from the given values.
        /// </summary>
        IList InitializeSelection(IEnumerable values);
        /// <summary>
        /// Builds a selection that has not been committed yet.
        /// </summary>
        IList InitializeUncommitedSelection();
        
        /// <summary>
        /// Aligns the module selection with the current state.
        /// </summary>
        void SynchronizeSelection();

        /// <summary>
        /// Notify the Module that he is about to be committed.
        /// </summary>
        void OnCommiting();

        /// <summary>
        /// Notify the Module that he has been committed.
        /// </summary>
        void OnCommited();
        /// <summary>
        /// The parameter is passed by reference so the handler may replace it.
        /// </summary>
        void OnInitialize(InitializeTrigger trigger, ref object param);
    #endregion
    /// <summary>
    /// Creates the parameter object later passed to OnInitialize.
    /// </summary>
    object CreateParams();

    /// <summary>
    /// Signals that the parameters have changed.
    /// </summary>
    void RaiseParamsChanged();
  #endregion

  #region UNKNOWN ITEMS

  /// <summary>
  /// Create a unknown item from unknown text
  /// </summary>
  /// <param name="text">The text.</param>
  object UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e);
        /// <summary>
		/// Saves the new item.
		/// </summary>
        /// <param name="newItem">New item.</param>
        void SaveNewItem(object newItem);
		#endregion

    }

    /// <summary>
    /// Definition of a Lookup Module
    /// </summary>
    /// <typeparam name="TKey">Type of the key</typeparam>
    /// <typeparam name="TItem">Type of the item</typeparam>
    public interface ILookupModule<TKey, TItem> : ILookupModule
    {
        /// <summary>
        /// Typed versions of the members inherited from ILookupModule.
        /// </summary>
        string ItemToText(TItem item);
        string ItemToLongText(TItem item);
        TKey ItemToKey(TItem item);
        TItem TextToItem(string text);
        TItem KeyToItem(TKey value);
        TItem UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e);
        void SaveNewItem(TItem newItem);
    }
}
