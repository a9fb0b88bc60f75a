/*
 * Holds one shared RoutedCommand for About, owned by the RoutedCommands type.
 */
using System.Windows.Input;

namespace Lanlavik.Windows.Commands
{
	public static class RoutedCommands
	{
		#region AboutCommand

		public static RoutedCommand AboutCommand = new RoutedCommand("AboutCommand", typeof (RoutedCommands));

		#endregion
	}
}
