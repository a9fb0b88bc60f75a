/*
 * Immutable event data whose single Expand flag is fixed by the constructor.
 */
using System;

namespace Lanlavik.Windows.Controls
{
	internal class DoActionOnGroupEventArgs : EventArgs
	{
		private readonly bool _expand;

		public bool Expand
		{
			get { return _expand; }
		}

		public DoActionOnGroupEventArgs(bool expand)
		{
			_expand = expand;
		}
	}
}
