namespace Lanlavik.Windows.Lookups
{
    /// <summary>
	/// Displayable LookupManager
	/// </summary>
	public interface IDisplayableLookupManager
	{
		#region Methods
		/// <summary>
		/// Show all items of the linked Module
		/// </summary>
		DialogResult Show();

		/// <summary>
		/// Close this instance.
		/// </summary>
		void Close();
		#endregion
	}
}
