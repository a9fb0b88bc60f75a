/*
 * Provides event arguments that carry a MainFormatState for load and save. The save variant
 * requires a non-null state at construction and reports whether that state differs from
 * LastMainFormatState.
 */
using System;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Data
{

	public abstract class FormatStateEventArgs : EventArgs
	{

		public virtual MainFormatState MainFormatState
		{
			get;
			set;
		}

		protected FormatStateEventArgs()
		{
		}
	}


	public class LoadFormatStateEventArgs : FormatStateEventArgs
	{
		public override MainFormatState MainFormatState
		{
			get;
			set;
		}

		public LoadFormatStateEventArgs()
		{
		}
	}


	public sealed class SaveFormatStateEventArgs : FormatStateEventArgs
	{
			public override MainFormatState MainFormatState
		{
			get;
			set;
		}

		public MainFormatState LastMainFormatState
		{
			get;
			set;
		}

		public bool IsModified
		{
			get
			{
				// Recomputed on every read: true exactly when CompareFormatStates reports the
				// current and last states as not matching.
				return !UIFormatStateManager.CompareFormatStates(MainFormatState, LastMainFormatState);
			}
		}

		public SaveFormatStateEventArgs(MainFormatState _MainFormatState)
		{
			if (_MainFormatState == null)
			{
				throw new Exception("MainFormatState cannot be null");
			}
			
			this.MainFormatState = _MainFormatState;
		}
	}
}
