/*
 * Typed view over a MessageSignature entity: each public property reads and writes through a
 * static descriptor with GetValue and SetValue instead of a backing field. The static constructor
 * runs once for the type, so it both configures the descriptors and hooks the default-value event
 * before any instance is used. New entities get their Id from that event, not from callers.
 */
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Windows.Messaging
{
    internal class MessageSignatureView : EntityViewBase<MessageSignature>
    {
        /// <summary>
        /// Instance-level descriptor whose SetDefaultValues event is the hook used to initialise
        /// newly created entities.
        /// </summary>
        public static readonly EntityInstanceProperty<MessageSignatureView> MessageSignatureViewInstance = new();

        public static readonly EntityValueProperty<MessageSignatureView, Guid> IdProperty = new(nameof(Id));

        public static readonly EntityValueProperty<MessageSignatureView, string> LabelProperty = new(nameof(Label));

        public static readonly EntityValueProperty<MessageSignatureView, bool> IsDefaultProperty = new(nameof(IsDefault));

        public static readonly EntityValueProperty<MessageSignatureView, string> ContentTextProperty = new(nameof(ContentText));

        public static readonly EntityValueProperty<MessageSignatureView, string> ContentHtmlProperty = new(nameof(ContentHtml));

        public Guid Id
        {
            get => GetValue(IdProperty);
            set => SetValue(IdProperty, value);
        }

        public string Label
        {
            get => GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public bool IsDefault
        {
            get => GetValue(IsDefaultProperty);
            set => SetValue(IsDefaultProperty, value);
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
        /// Descriptor settings are static, so the 50-character Label limit and the default-value
        /// handler apply to every MessageSignatureView at once.
        /// </summary>
        static MessageSignatureView()
        {
            LabelProperty.MaxLength = 50;

            MessageSignatureViewInstance.SetDefaultValues += MessageSignatureViewInstance_SetDefaultValues;
        }

        private static void MessageSignatureViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MessageSignature, MessageSignatureView> e)
        {
            // Giving each new entity a fresh random Guid keeps its Id distinct from Guid.Empty,
            // which the signatures module treats as meaning there is no default signature.
            e.NewEntity.Id = Guid.NewGuid();
        }
    }
}
