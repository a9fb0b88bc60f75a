/*
 * Pairs a message signature with its content format and exposes both to the data layer through a
 * view, where static property descriptors map each entity member by name. A static handler gives
 * every newly created entity an empty signature, so the view's signature reference starts
 * non-null.
 */
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using DependentAttribute = Lanlavik.Data.DependOnAttribute;

namespace Lanlavik.Windows.Messaging
{
    internal class UIMessageSignature
    {
        public MessageSignature MessageSignature { get; set; }
        public MessageContentFormat ContentFormat { get; set; }
    }

    /// <summary>
    /// IsContentEditing is declared as a ViewValueProperty rather than an entity property, so it
    /// exists only on the view and has no counterpart on UIMessageSignature.
    /// </summary>
    internal class UIMessageSignatureView : EntityViewBase<UIMessageSignature>
    {
        /// Map the property "UIMessageSignatureView"
        public static readonly EntityInstanceProperty<UIMessageSignatureView> UIMessageSignatureViewInstance = new EntityInstanceProperty<UIMessageSignatureView>();
        /// Map the property "UIMessageSignatureView.MessageSignature"
        public static readonly EntityReferenceProperty<UIMessageSignatureView, MessageSignature, MessageSignatureView> MessageSignatureProperty = new EntityReferenceProperty<UIMessageSignatureView, MessageSignature, MessageSignatureView>("MessageSignature");
        /// Map the property "UIMessageSignatureView.ContentFormat"
        public static readonly EntityValueProperty<UIMessageSignatureView, MessageContentFormat> ContentFormatProperty = new EntityValueProperty<UIMessageSignatureView, MessageContentFormat>("ContentFormat");
        /// Map the property "UIMessageSignatureView.IsContentEditing"
        public static readonly ViewValueProperty<UIMessageSignatureView, bool> IsContentEditingProperty = new ViewValueProperty<UIMessageSignatureView, bool>("IsContentEditing", ViewPropertyOptions.NeedEdit);
        
        /// <summary>
        /// MessageSignature
        /// </summary>
        public MessageSignatureView MessageSignature
        {
            // The property is read-only: a different signature can be set only through the
            // underlying entity, not through the view.
            get { return GetValue(MessageSignatureProperty); }
        }

        /// <summary>
        /// ContentFormat
        /// </summary>
        public MessageContentFormat ContentFormat
        {
            get { return this.GetValue(ContentFormatProperty); }
            set { this.SetValue(ContentFormatProperty, value); }
        }

        /// <summary>
        /// A static constructor runs once per type, so the default-values handler is attached a
        /// single time and serves every instance.
        /// </summary>
        static UIMessageSignatureView()
        {
            UIMessageSignatureViewInstance.SetDefaultValues += UIMessageSignatureViewInstance_SetDefaultValues;
        }

        private static void UIMessageSignatureViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIMessageSignature, UIMessageSignatureView> e)
        {
            // Without this step, a new entity's MessageSignature would start as null, the default
            // for a reference-type auto-property.
            e.NewEntity.MessageSignature = new MessageSignature();
        }

        /// <summary>
        /// IsContentEditing
        /// </summary>
        public bool IsContentEditing
        {
            // The value lives only in the view's state and is not copied to the entity.
            get { return this.GetValue(IsContentEditingProperty); }
            set { this.SetValue(IsContentEditingProperty, value); }
        }
    }
}
