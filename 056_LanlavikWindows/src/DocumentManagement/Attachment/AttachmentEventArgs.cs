using System;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Arguments for the <see cref="AttachmentModule.AttachmentSet"/> event.
    /// </summary>
    public class AttachmentEventArgs : EventArgs
    {
        /// <summary>
        /// Only code in this assembly creates these arguments; subscribers can read the result but
        /// not replace it.
        /// </summary>
        internal AttachmentEventArgs(AttachmentResult result)
        {
            AttachmentResult = result;
        }

        /// <summary>
        /// Gets the <see cref="AttachmentResult"/>.
        /// </summary>
		public AttachmentResult AttachmentResult { get; private set; }
    }
}
