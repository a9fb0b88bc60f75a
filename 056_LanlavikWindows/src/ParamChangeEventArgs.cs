/*
 * Event data carrying one object parameter, which may be null and can be replaced after
 * construction.
 */
namespace Lanlavik.Windows
{
	using System;
	public class ParamChangeEventArgs : System.EventArgs
	{
		private object _param;
		public ParamChangeEventArgs(object param)
		{
			_param = param;
		}

		public object Param
		{
			get
			{
				return _param;
			}
			set
			{
				_param = value;
			}
		}
	}
}
