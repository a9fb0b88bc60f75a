/*
 * Extends ContentControl so listeners hear of a template change on both sides. TemplateApplying
 * fires while a new Template value is being coerced, before it takes effect, and TemplateApplied
 * fires after OnApplyTemplate has run.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedContentControl : ContentControl
    {
        #region Constructors

        static ExtendedContentControl()
        {
            PropertyMetadata metaData = new FrameworkPropertyMetadata();
            metaData.DefaultValue = null;
            metaData.CoerceValueCallback = OnTemplateCoerce;

            // Overriding Template metadata for this type routes its Template changes through
            // OnTemplateCoerce.
            TemplateProperty.OverrideMetadata(typeof(ExtendedContentControl), metaData);
        }
        #endregion

        #region Events

        public event EventHandler TemplateApplying;

        public event EventHandler TemplateApplied;
        #endregion

        #region Methods

        private static object OnTemplateCoerce(DependencyObject component, object value)
        {
            object coerceValue = value;
            ExtendedContentControl templatedComponent = component as ExtendedContentControl;

            if (templatedComponent != null)
            {
                // A local copy keeps the handler from turning null between the check and the call.
                EventHandler handler = templatedComponent.TemplateApplying;
                if (handler != null)
                {
                    handler(component, EventArgs.Empty);
                }
            }

            // The value is returned unchanged, because coercion only serves as a hook here.
            return value;
        }

        public override void OnApplyTemplate()
        {
            // The base work runs first, so TemplateApplied listeners see the applied template.
            base.OnApplyTemplate();

            EventHandler handler = this.TemplateApplied;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
