namespace Lanlavik.Windows.Lookups.Managers
{
	/// <summary>
	/// LookupManager Provider
	/// </summary>
	public interface ILookupManagerProvider
	{
		#region Properties
		/// <summary>
		/// Gets the LookupManager.
		/// </summary>
		LookupManagerBase Manager
		{
			// Lookup manager exposed by the provider.
			get;
		}
		
		#endregion
	}
}
