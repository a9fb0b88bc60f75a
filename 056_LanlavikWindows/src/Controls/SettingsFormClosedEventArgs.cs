/*
 * Event data with no members; raising the event is the whole message.
 */
using System;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	public class SettingsFormClosedEventArgs : EventArgs
	{
	}

}
