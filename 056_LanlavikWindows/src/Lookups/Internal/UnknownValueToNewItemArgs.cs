/*
 * Holds a CancelValue flag, false by default, that a receiver may set.
 */
namespace Lanlavik.Windows.Lookups.Internal
{
	public class UnknownValueToNewItemArgs
	{
		private bool _cancelValue = false;

		public bool CancelValue
		{
			get
			{
				return _cancelValue;
			}
			set
			{
				_cancelValue = value;
			}
		}
	}
}
