namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// Specifies the available Date format that a DatePicker can display.
    /// </summary>
    public enum DatePickerFormat
    {
        /// <summary>
        /// Long format
        /// </summary>
        Long = 0,

        /// <summary>
        /// Short format
        /// </summary>
        Short = 1,
    }
}
