using System;
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Parameters for <see cref="ExtendedTextBox.TransformDateToMaskedElement"/>.
    /// </summary>
    public class ExtendedTextBoxDateMaskTransformParams
    {
        /// <summary>
        /// With a null textBox the defaults are an empty action and mask, user change and focus set
        /// to true, selections -1 and no mask provider.
        /// </summary>
        public ExtendedTextBoxDateMaskTransformParams(string currentValue, string originalValue, ExtendedTextBox textBox)
            :this(currentValue, originalValue, (textBox != null) ? textBox._action : string.Empty,
            (textBox != null) ? textBox._textChangedByUser : true,
            (textBox != null) ? textBox._selectionStartBeforeCoerce : -1,
            (textBox != null) ? textBox._selectionLengthBeforeCoerce : -1,
            (textBox != null) ? textBox.Mask : string.Empty,
            (textBox != null) ? textBox.IsKeyboardFocusWithin : true,
            (textBox != null) ? textBox.MaskProvider : null)
        {
        }

        /// <summary>
        /// Values are copied as given; nothing is checked.
        /// </summary>
        public ExtendedTextBoxDateMaskTransformParams(string currentValue, string originalText, string action,
            bool textChangedByUser, int selectionStartBeforeCoerce, int selectionLengthBeforeCoerce, string mask,
            bool isKeyboardFocusWithin, MaskedTextProvider maskProvider)
        {
            this.StringValue = currentValue;
            this.OriginalText = originalText;
            this.Action = action;
            this.TextChangedByUser = textChangedByUser;
            // -1 means no selection was taken from a text box.
            this.SelectionStartBeforeCoerce = selectionStartBeforeCoerce;
            this.SelectionLengthBeforeCoerce = selectionLengthBeforeCoerce;
            this.Mask = mask;
            this.IsKeyboardFocusWithin = isKeyboardFocusWithin;
            this.MaskProvider = maskProvider;
        }

        /// <summary>
        /// Gets a string representation of the current value of <see cref="ExtendedTextBox"></see> instance.
        /// </summary>
        /// <value>The string value.</value>
        public string StringValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the action to be performed.
        /// </summary>
        /// <value>The action.</value>
        public string Action
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether text changed by user.
        /// </summary>
        /// <value><c>true</c> if [text changed by user]; otherwise, <c>false</c>.</value>
        public bool TextChangedByUser
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating selection start before coerce.
        /// </summary>
        public int SelectionStartBeforeCoerce
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating selection length before coerce.
        /// </summary>
        public int SelectionLengthBeforeCoerce
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the mask.
        /// </summary>
        /// <value>The mask.</value>
        public string Mask
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is keyboard focus within.
        /// </summary>
        public bool IsKeyboardFocusWithin
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the original <see cref="ExtendedTextBox"/> text.
        /// </summary>
        public string OriginalText
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the mask provider.
        /// </summary>
        public MaskedTextProvider MaskProvider
        {
            get;
            // The only property here that can be set after construction.
            set;
        }
    }

    /// <summary>
    /// Result for <see cref="ExtendedTextBox.TransformDateToMaskedElement"/>.
    /// </summary>
    public class ExtendedTextBoxDateMaskTransformResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedTextBoxDateMaskTransformResult"/> class.
        /// </summary>
        public ExtendedTextBoxDateMaskTransformResult()
        {
        }

        /// <summary>
        /// Gets or sets the caret index result.
        /// </summary>
        /// <value>The caret index result.</value>
        public int CaretIndexResult
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public string TextResult
        {
            get;
            set;
        }
    }
}
