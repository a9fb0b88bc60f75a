using System;

namespace Lanlavik.ComponentModel
{
	/// <summary>
	/// Represents the parameters of the callback raised by a message printed by a callback.
	/// </summary>
	public class CallBackEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <b>CallBackEventArgs</b>.
		/// </summary>
		public CallBackEventArgs(string command, string arguments)
		{
			_arguments = arguments;
			_command = command;
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Gets the context of a call.
		/// </summary>
		public string Arguments
		{
			get { return _arguments; }
		}

		/// <summary>
		/// Gets the command of a call.
		/// </summary>
		public string Command
		{
			get { return _command; }
		}

		/// <summary>
		/// Gets or sets the result of the command.
		/// </summary>
		public string Result {
			get {
				return _result;
			}
			set {
				_result = value;
			}
		}

		/// <summary>
		/// Sets the result of a call.
		/// </summary>
		public void SetResult(string[] result)
		{
			// Joins with ";" so {"a","b"} gives "a;b"; a null array throws ArgumentNullException.
			_result = String.Join(";", result);
		}

        /// <summary>
        /// Returns an object as result of a call.
        /// </summary>
        /// <value>
        /// The business result.
        /// </value>
        public object BusinessResult {
            get {
                return _businessResult;
            }
            set {
                _businessResult = value;
            }
        }

		#endregion

		#region Variables

		private readonly string _arguments;
		private readonly string _command;
		/// <summary>
		/// Starts empty rather than null so a handler that sets nothing still yields a string.
		/// </summary>
		private string _result = String.Empty;
        private object _businessResult = null;

		#endregion
	}
}
