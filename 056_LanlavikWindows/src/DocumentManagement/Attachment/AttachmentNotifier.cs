/*
 * Provides the notifier that carries AttachmentEventArgs after a successful save; AutoDescription
 * creates one application-scoped ObjectDescription the first time it is read, keeps it in a static
 * field and returns that same instance on later reads.
 */
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Attachment notifier
    /// </summary>
    public class AttachmentNotifier : UINotifier<AttachmentEventArgs>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AttachmentNotifier()
        {
        }

        /// <summary>
        /// Gets the attachment notifier automatic description
        /// </summary>
        public static ObjectDescription<AttachmentNotifier> AutoDescription
        {
            get
            {
                if (_autoDescription == null)
                {
                    _autoDescription = new ObjectDescription<AttachmentNotifier>(ObjectScope.Application);
                }

                return _autoDescription;
            }
        }

        /// <summary>
        /// Cache for AutoDescription; null until the property is first read.
        /// </summary>
        private static ObjectDescription<AttachmentNotifier> _autoDescription;
    }
}
