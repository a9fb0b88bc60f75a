namespace Lanlavik.Windows.Themes
{
	using System.Windows;

	using Lanlavik.Data;
	using Lanlavik.Resources;

	/// <summary>
	/// theme identifiers list
	/// </summary>
	[EnumDescription("Ribbon")]
	public enum ThemeIds
	{
		/// <summary>
		/// Blue theme
		/// </summary>
		[EnumValueDescription("Blue", ResourcesSource.Composite, "blue")]
		Blue,

		/// <summary>
		/// Grey theme
		/// </summary>
		[EnumValueDescription("Grey", ResourcesSource.Composite, "grey")]
		Grey,

		/// <summary>
		/// Contrast theme
		/// </summary>
		[EnumValueDescription("Contrast", ResourcesSource.Composite, "contrast")]
		Contrast,

		/// <summary>
		/// Flat theme
		/// </summary>
		[EnumValueDescription("Flat", ResourcesSource.Composite, "flat")]
		Flat,

		/// <summary>
		/// Essential theme
		/// </summary>
		[EnumValueDescription("Essential", ResourcesSource.Composite, "Essential")]
		Essential,

		/// <summary>
		/// Essential theme, 2018-03 version
		/// </summary>
		[EnumValueDescription("Essential201803", ResourcesSource.Composite, "Essential201803")]
		Essential201803
	}
}
