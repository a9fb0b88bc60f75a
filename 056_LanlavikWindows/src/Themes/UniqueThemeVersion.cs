namespace Lanlavik.Windows.Themes
{
	/// <summary>
	/// Unique Theme Version
	/// </summary>
	public enum UniqueThemeVersion
	{
		/// <summary>
		/// Version 1
		/// </summary>
		V1,

		/// <summary>
		/// Version 2
		/// </summary>		
		V2
	}
}
