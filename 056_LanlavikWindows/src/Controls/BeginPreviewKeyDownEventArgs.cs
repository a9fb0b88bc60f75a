/*
 * Key event data that copies the device, input source and timestamp of an existing KeyEventArgs
 * but carries a key chosen by the caller; KeepExtendedDataGridBehavior starts true and handlers
 * may clear it.
 */
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
	public class BeginPreviewKeyDownEventArgs : KeyEventArgs
	{
		#region Fields

		bool _keepExtendedDataGridBehavior = true;

		#endregion

		#region Constructor

		public BeginPreviewKeyDownEventArgs(KeyEventArgs e, Key key)
			: base(e.KeyboardDevice, e.InputSource, e.Timestamp, key)
		{
		}

		#endregion

		#region Propriétés

		public bool KeepExtendedDataGridBehavior
		{
			get { return _keepExtendedDataGridBehavior; }
			set { _keepExtendedDataGridBehavior = value; }
		}

		#endregion
	}
}
