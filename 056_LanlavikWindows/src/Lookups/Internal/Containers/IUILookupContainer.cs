namespace Lanlavik.Windows.Lookups.Internal.Containers
{
    using System.Windows;

    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Lookups.Managers;

    /// <summary>
	/// Container for a Lookup
	/// </summary>
	public interface IUILookupContainer : ILookupManagerProvider
    {
        #region Properties
        /// <summary>
		/// Gets the lookup control.
		/// </summary>
		/// <value>The lookup control.</value>
		Lookup Lookup { get; }
		#endregion

		#region Methods
		/// <summary>
		/// Closes the and commit lookup.
		/// </summary>
		/// <returns>True if succeeded; False if error occurs</returns>
		bool CloseAndCommitLookup();
		#endregion

        
        /// <summary>
        /// Control that displays the data items of the lookup.
        /// </summary>
        DisplayDataItemsControl DisplayDataItemsControl{get;}
    }
}
