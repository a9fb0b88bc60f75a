using System.ComponentModel;

namespace Lanlavik.Windows.Lookups.Internal
{
    /// <summary>
    /// UIModule interface for user interactions
    /// </summary>
    public interface IUILookupModule : ILookupModule
    {
        #region methods
        /// <summary>
        /// Clears the filters that are currently applied.
        /// </summary>
        void ClearFilters();
        void LoadItems();
        /// <summary>
        /// callInitialize chooses whether initialization runs before the items are loaded.
        /// </summary>
        void LoadItems(bool callInitialize);

        /// <summary>
        /// Gets a value indicating whether this instance is loading.
        /// </summary>
        /// <value><c>true</c> if this instance is loading; otherwise, <c>false</c>.</value>
        bool IsLoading
        {
            get;
        }


        /// <summary>
        /// Gets a value indicating whether this instance is closed.
        /// </summary>
        /// <value><c>true</c> if this instance is closed; otherwise, <c>false</c>.</value>
        bool IsClosing
        {
            get;
            set;
        }

        /// <summary>
        /// Called when [showing].
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        void OnShowing(CancelEventArgs e);

        /// <summary>
        /// Called when [closed].
        /// </summary>
        void OnClosed();

        /// <summary>
        /// Loads the saved display format of the target form.
        /// </summary>
        void LoadFormatState(UIFormBase target);

        /// <summary>
        /// Saves the display format of the target form.
        /// </summary>
        void SaveFormatState(UIFormBase target);
    /// <summary>
    /// When true, only the selected items are displayed.
    /// </summary>
    bool ShowOnlySelectedItems
    {
      get;
      set;
    }

    /// <summary>
    /// True while filtering is active.
    /// </summary>
    bool IsFiltering
    {
      get;
      set;
    }

        #endregion
    }
}
