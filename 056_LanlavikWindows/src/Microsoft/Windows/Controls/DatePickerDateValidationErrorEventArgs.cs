using System;

namespace Microsoft.Windows.Controls
{
	/// <summary>
	/// Provides data for the <see cref="E:System.Windows.Controls.DatePicker.DateValidationError"/> event.
	/// </summary>
    public class DatePickerDateValidationErrorEventArgs : EventArgs
    {
	    /// <summary>
	    /// Starts false, so no throw is requested unless an event handler sets ThrowException to
	    /// true.
	    /// </summary>
	    private bool _throwException;

		/// <summary>
		/// Get the <see cref="T:System.Exception"/> object containing information 
		/// of what caused the <see cref="E:System.Windows.Controls.DatePicker.DateValidationError"/> event to occur.
		/// </summary>
        public Exception Exception { get; private set; }

		/// <summary>
		/// The text that the user tried to input.
		/// </summary>
        public string Text { get; private set; }

		/// <summary>
		/// Get or sets a value indicating if an exception should be thrown.
		/// </summary>
		/// <value>True to throw an exception, otherwise false.</value>
        public bool ThrowException
        {
            get { return _throwException; }
            set { _throwException = value; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DatePickerDateValidationErrorEventArgs"/> class.
		/// </summary>
		/// <param name="exception">The error that triggered the validation error.</param>
		/// <param name="text">The text that failed to be parsed.</param>
        public DatePickerDateValidationErrorEventArgs(Exception exception, string text)
        {
            // Text and Exception are set only here, and their private setters keep them fixed for
            // the handlers that read them.
            this.Text = text;
            this.Exception = exception;
        }
    }
}
