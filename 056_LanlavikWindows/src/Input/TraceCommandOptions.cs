using System;

namespace Lanlavik.Windows.Input
{
	/// <summary>
	/// Trace Command Options
	/// </summary>
	[Flags]
	public enum TraceCommandOptions
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// Enable weak events for the property CommandAuto.
		/// </summary>
		EnableWeakEventsForCommandAuto = 0x00000001
	}
}
