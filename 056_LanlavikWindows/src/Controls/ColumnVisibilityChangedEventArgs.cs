/*
 * Internal event data with no members; only the event itself carries meaning.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Themes;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	internal class ColumnVisibilityChangedEventArgs : EventArgs
	{
	}
}
