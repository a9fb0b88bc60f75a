/*
 * Ties an ExtendedRichTextBox to the shared binding-behavior flow, with FormatedTextProperty as
 * the bound property. After OnAttach, both key presses and internal text changes call
 * EditOnBindingExpression. A false result on a key press marks the key handled. Before a source
 * update or a cancel, ApplyText is called on the box. After a cancel, the property-changed handler
 * runs again with the current value. OnDetach removes the same two handlers that OnAttach adds.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    internal class ExtendedRichTextBoxBindingBehavior : ControlBindingBehavior
    {

        protected override System.Type InternalGetType()
        {
            return typeof(ExtendedRichTextBox);
        }

        protected override void AfterCancelOnBindingExpression(IInputElement target)
        {
            base.AfterCancelOnBindingExpression(target);

            var extendedRichTextBox = (ExtendedRichTextBox)target;

            // Old and new values are both the current FormatedText, so the static change handler
            // runs again on whatever the property holds once the cancel is done.
            var eventArgs = new DependencyPropertyChangedEventArgs(ExtendedRichTextBox.FormatedTextProperty,
                 extendedRichTextBox.FormatedText, extendedRichTextBox.FormatedText);

            ExtendedRichTextBox.OnFormatedTextPropertyChanged(extendedRichTextBox, eventArgs);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            // A new one-element array is built on each read.
            get { return new DependencyProperty[] { ExtendedRichTextBox.FormatedTextProperty }; }
        }

        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            var extendedRichTextBox = (ExtendedRichTextBox)frameworkElement;

            extendedRichTextBox.PreviewKeyDown += extendedRichTextBox_PreviewKeyDown;
            extendedRichTextBox.TextChangedInternal += extendedRichTextBox_TextChangedInternal;
        }

        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);

            var extendedRichTextBox = (ExtendedRichTextBox)frameworkElement;

            extendedRichTextBox.PreviewKeyDown -= extendedRichTextBox_PreviewKeyDown;
            extendedRichTextBox.TextChangedInternal -= extendedRichTextBox_TextChangedInternal;
        }

        void extendedRichTextBox_TextChangedInternal(object sender, System.EventArgs e)
        {
            var extendedRichTextBox = (ExtendedRichTextBox)sender;

            // The cast above throws for a sender of another type, so this check only skips a null
            // sender.
            if (extendedRichTextBox != null)
            {
                EditOnBindingExpression(extendedRichTextBox);
            }
        }

        private void extendedRichTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var extendedRichTextBox = (ExtendedRichTextBox)sender;

            // System keystrokes return before the edit call and stay unhandled.
            if (KeyHelper.IsSystemKeyStroke(e))
                return;

            switch (e.Key)
            {
                // Tab or Enter in a box that does not accept them returns without calling
                // EditOnBindingExpression, so the key is left unhandled for other handlers.
                case Key.Tab:
                    if (!extendedRichTextBox.AcceptsTab)
                        return;
                    break;
                case Key.Enter:
                    if (!extendedRichTextBox.AcceptsReturn)
                        return;
                    break;
            }

            // A false result sets Handled, so the key does not reach the text box.
            if (EditOnBindingExpression(extendedRichTextBox) == false)
            {
                e.Handled = true;
            }
        }

        protected override bool BeforeUpdateSource(System.Windows.Data.BindingExpression[] bindingExpressions, object sender)
        {
            var extendedRichTextBox = (ExtendedRichTextBox)sender;

            // ApplyText runs before the base decision, whatever that decision returns.
            extendedRichTextBox.ApplyText();

            return base.BeforeUpdateSource(bindingExpressions, sender);
        }

        protected override void BeforeCancelOnBindingExpression(object sender)
        {
            var extendedRichTextBox = (ExtendedRichTextBox)sender;

            extendedRichTextBox.ApplyText();

            base.BeforeCancelOnBindingExpression(sender);
        }
    }
}
