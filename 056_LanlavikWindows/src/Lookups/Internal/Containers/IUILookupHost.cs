namespace Lanlavik.Windows.Lookups.Internal.Containers
{
    using System.Windows;


    /// <summary>
	/// Host of a lookup
	/// </summary>
	public interface IUILookupHost
	{
		/// <summary>
		/// Gets the control.
		/// </summary>
		/// <value>The control.</value>
		UIElement Control { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is show.
		/// </summary>
		/// <value><c>true</c> if this instance is show; otherwise, <c>false</c>.</value>
		bool IsShow { get; }

		/// <summary>
		/// Closes this instance.
		/// </summary>
		void Close();

		/// <summary>
		/// Shows the host and returns the dialog result.
		/// </summary>
		DialogResult Show();
	}
}
