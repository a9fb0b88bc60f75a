/*
 * Wraps a MessageAttachment entity in a view whose Label and Path are kept through registered
 * entity value properties, so every read and write goes through the base class's GetValue and
 * SetValue instead of backing fields.
 */
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Entity view over MessageAttachment, exposing its fields as bindable properties.
    /// </summary>
    public class MessageAttachmentView : EntityViewBase<MessageAttachment>
    {
        public static readonly EntityInstanceProperty<MessageAttachmentView> MessageAttachmentViewInstance = new();

        /// <summary>
        /// The name passed in is the wrapper property's own name, which ties this descriptor to the
        /// Label accessor below.
        /// </summary>
        public static readonly EntityValueProperty<MessageAttachmentView, string> LabelProperty = new(nameof(Label));

        public static readonly EntityValueProperty<MessageAttachmentView, string> PathProperty = new(nameof(Path));

        public string Label
        {
            get => GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Path
        {
            get => GetValue(PathProperty);
            set => SetValue(PathProperty, value);
        }
    }
}
