/*
 * Attaches to the syntax highlighting text box through the ControlBindingBehavior base, which is
 * given Text as the main bound property. Before key presses and before the Cut, Paste, Undo and
 * Redo commands, it asks the base's EditOnBindingExpression to begin editing the binding. A false
 * result marks the event handled, which stops that keystroke or command. Handlers added in
 * OnAttach are removed again in OnDetach.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    class SyntaxHighlightingTextBoxBindingBehavior : ControlBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(SyntaxHighlightingTextBox);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                return new DependencyProperty[] { SyntaxHighlightingTextBox.TextProperty };
            }
        }

        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);
            SyntaxHighlightingTextBox textBox = (SyntaxHighlightingTextBox)frameworkElement;
            textBox.PreviewKeyDown += syntaxHighlightingTextBox_PreviewKeyDown;
            // Registered with handledEventsToo set to true, so this handler still runs when
            // another handler has already marked the command handled.
            textBox.AddHandler(CommandManager.PreviewExecutedEvent, (RoutedEventHandler)SyntaxHighlightingTextBox_CommandPreviewExecuted, true);
        }

        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);
            SyntaxHighlightingTextBox textBox = (SyntaxHighlightingTextBox)frameworkElement;
            textBox.PreviewKeyDown -= syntaxHighlightingTextBox_PreviewKeyDown;
            textBox.RemoveHandler(CommandManager.PreviewExecutedEvent, (RoutedEventHandler)SyntaxHighlightingTextBox_CommandPreviewExecuted);
        }

        void syntaxHighlightingTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keystrokes classified as system keystrokes by KeyHelper pass through without
            // starting a binding edit.
            if (KeyHelper.IsSystemKeyStroke(e)) return;
            SyntaxHighlightingTextBox textBox = (SyntaxHighlightingTextBox)sender;
            if (!textBox.IsReadOnly)
            {
                // On arrête le keydown s'il y a eu un problème lors d'edition de la databinding
                if (!EditOnBindingExpression(textBox))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The empty body means the base's Tab-key handling does nothing for this control.
        /// </summary>
        protected internal override void OnPreviewTabKeyDown(FrameworkElement frameworkElement, KeyEventArgs e)
        {
        }

        void SyntaxHighlightingTextBox_CommandPreviewExecuted(object sender, RoutedEventArgs e)
        {
            ExecutedRoutedEventArgs cmdExecArgs = e as ExecutedRoutedEventArgs;
            SyntaxHighlightingTextBox textBox = cmdExecArgs.Source as SyntaxHighlightingTextBox;
            if (textBox != null)
            {
                // Only commands that change the content are checked; other commands, such as Copy,
                // pass through. Unlike the key handler, this handler does not check IsReadOnly.
                if (cmdExecArgs != null && ((cmdExecArgs.Command == ApplicationCommands.Cut) ||
                    (cmdExecArgs.Command == ApplicationCommands.Paste) ||
                    (cmdExecArgs.Command == ApplicationCommands.Undo) ||
                    (cmdExecArgs.Command == ApplicationCommands.Redo)))
                {
                    if (!EditOnBindingExpression(textBox))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

    }
}
