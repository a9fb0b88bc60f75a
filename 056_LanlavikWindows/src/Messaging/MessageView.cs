/*
 * Typed view over a Message entity that exposes its title, text and HTML bodies, three recipient
 * lists and its attachments. Scalar values are read and written through static descriptors with
 * GetValue and SetValue. Each list is read-only, so callers change its contents rather than
 * replacing the list.
 */
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Messaging
{
    internal class MessageView : EntityViewBase<Message>
    {
        public static readonly EntityInstanceProperty<MessageView> MessageViewInstance = new();

        /// <summary>
        /// Descriptors are built from nameof, so each registered name stays equal to its property
        /// name after a rename.
        /// </summary>
        public static readonly EntityValueProperty<MessageView, string> TitleProperty = new(nameof(Title));
        public static readonly EntityValueProperty<MessageView, string> ContentTextProperty = new(nameof(ContentText));
        public static readonly EntityValueProperty<MessageView, string> ContentHtmlProperty = new(nameof(ContentHtml));

        /// <summary>
        /// Each list descriptor pairs the stored entity type with the view type that wraps its
        /// items; To, CarbonCopy and BlindCarbonCopy all wrap Receiver items in ReceiverView.
        /// </summary>
        public static readonly EntityListProperty<MessageView, Receiver, ReceiverView> ToProperty = new(nameof(To));
        public static readonly EntityListProperty<MessageView, Receiver, ReceiverView> CarbonCopyProperty = new(nameof(CarbonCopy));
        public static readonly EntityListProperty<MessageView, Receiver, ReceiverView> BlindCarbonCopyProperty = new(nameof(BlindCarbonCopy));
        public static readonly EntityListProperty<MessageView, MessageAttachment, MessageAttachmentView> AttachmentProperty = new(nameof(Attachment));

        public string Title
        {
            get => GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string ContentText
        {
            get => GetValue(ContentTextProperty);
            set => SetValue(ContentTextProperty, value);
        }

        public string ContentHtml
        {
            get => GetValue(ContentHtmlProperty);
            set => SetValue(ContentHtmlProperty, value);
        }

        /// <summary>
        /// The list comes from the descriptor on each read, with no backing field held by this
        /// class.
        /// </summary>
        public ListView<ReceiverView> To => GetValue(ToProperty);

        public ListView<ReceiverView> CarbonCopy => GetValue(CarbonCopyProperty);

        public ListView<ReceiverView> BlindCarbonCopy => GetValue(BlindCarbonCopyProperty);

        public ListView<MessageAttachmentView> Attachment => GetValue(AttachmentProperty);
    }
}
