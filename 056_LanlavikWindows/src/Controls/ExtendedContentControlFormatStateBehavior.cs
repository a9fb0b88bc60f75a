/*
 * Keeps an ExtendedContentControl's format state across template changes. While a new template is
 * coming in, the control's current formats are merged into a list stored on the control. Once the
 * template is applied, that stored list is applied back. The two handlers share state only through
 * GetStoredFormatState and SetStoredFormatState, so TemplateApplying must run first; otherwise
 * ApplyFormatState may receive null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// FormatState behavior for the <see cref="Lanlavik.Windows.Controls.ExtendedContentControl"/> type.
    /// </summary>
    public class ExtendedContentControlFormatStateBehavior : ContentControlFormatStateBehavior
    {
        /// <summary>
        /// Binds this behavior to ExtendedContentControl.
        /// </summary>
        protected override Type InternalGetType()
        {
            return typeof(ExtendedContentControl);
        }

        #region Methods

        /// <summary>
        /// The base attach runs first, then the template events are hooked only when the element
        /// really is an ExtendedContentControl.
        /// </summary>
        protected override void OnElementAttached(FrameworkElement frameworkElement)
        {
            base.OnElementAttached(frameworkElement);

            ExtendedContentControl extendedControl = frameworkElement as ExtendedContentControl;
            if (extendedControl != null)
            {
                extendedControl.TemplateApplied += new EventHandler(OnTemplateApplied);
                extendedControl.TemplateApplying += new EventHandler(OnTemplateApplying);
            }
        }

        private void OnTemplateApplying(object sender, EventArgs e)
        {
            ExtendedContentControl contentControl = sender as ExtendedContentControl;
            if (contentControl != null)
            {
                List<FormatStateElementBase> states = GetStoredFormatState(contentControl);

                //Check if we already have states or we have to copy them from the caontrol
                if (states == null)
                {
                    // The first template change creates and stores an empty list, and later
                    // changes reuse it, so merges add to what earlier passes kept.
                    states = new List<FormatStateElementBase>();
                    SetStoredFormatState(contentControl, states);
                }

                MergeFormatsFromComponent(contentControl, states);
            }
        }

        private void OnTemplateApplied(object sender, EventArgs e)
        {
            ExtendedContentControl contentControl = sender as ExtendedContentControl;
            if (contentControl != null)
            {
                // Reapplies the list gathered in OnTemplateApplying to the freshly templated
                // control.
                ApplyFormatState(contentControl, GetStoredFormatState(contentControl));
            }
        }
        #endregion
    }
}
