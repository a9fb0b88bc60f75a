using System.ComponentModel;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Property changing event Args
    /// </summary>
    public class PropertyChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Source
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Proposed value
        /// </summary>
        public object ProposedValue { get; set; }
    }
}
