/*
 * Makes a TextBox begin an edit on its bound Text before any input can change it. Typing, drops
 * and text-changing commands are caught in the preview phase. Each asks EditOnBindingExpression
 * whether editing may start, and the input is blocked by marking it handled when that call returns
 * false. Commands are first sorted by CheckIfCommandNeedEdit, so those that would not change the
 * text, such as Backspace at position 0, pass through without starting an edit. After a cancel,
 * the whole text is selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls {
    class TextBoxBindingBehavior : ControlBindingBehavior {
        protected override Type InternalGetType()
        {
            return typeof(TextBox);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            get { return new DependencyProperty[] { TextBox.TextProperty }; }
        }

        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);
            TextBox textBox = (TextBox)frameworkElement;
            textBox.PreviewTextInput += TextBox_PreviewTextInput;
            // The final true registers the handler with handledEventsToo, so it still runs for
            // commands another handler has already marked handled.
            textBox.AddHandler(CommandManager.PreviewExecutedEvent, new ExecutedRoutedEventHandler(TextBox_CommandPreviewExecuted), true);
            textBox.PreviewDrop += TextBox_PreviewDrop;
        }


        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);
            TextBox textBox = (TextBox)frameworkElement;
            textBox.PreviewTextInput -= TextBox_PreviewTextInput;
            // RemoveHandler matches the delegate by target and method, so this new delegate
            // detaches the one added in OnAttach.
            textBox.RemoveHandler(CommandManager.PreviewExecutedEvent, new ExecutedRoutedEventHandler(TextBox_CommandPreviewExecuted));
            textBox.PreviewDrop -= TextBox_PreviewDrop;
        }

        private void TextBox_PreviewDrop(object sender, DragEventArgs e)
        {
            e.Handled = !EditOnBindingExpression((DependencyObject)sender);
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !EditOnBindingExpression((DependencyObject)sender);
        }

        private void TextBox_CommandPreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            bool commandNeedEdit;
            // The out value holds the isHandled result, not whether an edit is needed. An edit is
            // attempted only when the command changes text and was not already consumed. Otherwise
            // the out value alone decides e.Handled.
            if (this.CheckIfCommandNeedEdit(e.Command, sender, out commandNeedEdit) && !commandNeedEdit)
            {
                commandNeedEdit = !this.EditOnBindingExpression((DependencyObject)sender);
            }
            e.Handled = commandNeedEdit;
        }

        /// <summary>
        /// Returns true only for commands that would change the text. These are Cut, Paste, Undo
        /// and Redo, plus the editing commands accepted by CheckIfEditingCommandNeedEdit. Any other
        /// command, including one that is not a RoutedCommand, returns false.
        /// </summary>
        protected bool CheckIfCommandNeedEdit(ICommand command, object source, out bool isHandled)
        {
            isHandled = false;
            bool flag = false;
            RoutedCommand routedCommand = command as RoutedCommand;
            if (routedCommand == null)
            {
                flag = false;
            }
            else if (routedCommand.OwnerType == typeof(ApplicationCommands))
            {
                flag = routedCommand == ApplicationCommands.Cut || routedCommand == ApplicationCommands.Paste || routedCommand == ApplicationCommands.Undo || routedCommand == ApplicationCommands.Redo;
            }
            else if (routedCommand.OwnerType == typeof(EditingCommands))
            {
                flag = CheckIfEditingCommandNeedEdit(routedCommand, source, out isHandled);
            }
            return flag;
        }

        /// <summary>
        /// Tab and Enter count as edits only when the TextBox accepts them.
        /// </summary>
        protected virtual bool CheckIfEditingCommandNeedEdit(RoutedCommand editingCommand, object source, out bool isHandled)
        {
            Requires.NotNull<object>(source, "source");
            Requires.NotNull<RoutedCommand>(editingCommand, "editingCommand");
            isHandled = false;
            bool flag = false;
            TextBox textBox = (TextBox)source;
            if (string.Equals(editingCommand.Name, "Space", StringComparison.Ordinal))
            {
                flag = true;
            }
            else if (editingCommand == EditingCommands.TabForward || editingCommand == EditingCommands.TabBackward)
            {
                flag = textBox.AcceptsTab;
            }
            else if (editingCommand == EditingCommands.EnterParagraphBreak || editingCommand == EditingCommands.EnterLineBreak)
            {
                flag = textBox.AcceptsReturn;
            }
            else if (editingCommand == EditingCommands.Delete)
            {
                // With null text, Delete returns false but sets isHandled, so the caller swallows
                // the command.
                if (textBox.Text == null)
                {
                    isHandled = true;
                }
                else if (textBox.SelectionLength > 0 || textBox.CaretIndex < textBox.Text.Length)
                {
                    flag = true;
                }
            }
            else if (editingCommand == EditingCommands.Backspace && (textBox.CaretIndex > 0 || textBox.SelectionLength > 0))
            {
                flag = true;
            }
            return flag;
        }

        protected override void AfterCancelOnBindingExpression(IInputElement target)
        {
            base.AfterCancelOnBindingExpression(target);
            ((TextBoxBase)(TextBox)target).SelectAll();
        }

        protected internal override void OnPreviewTabKeyDown(FrameworkElement frameworkElement, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)frameworkElement;
            // When the box accepts tabs, Tab inserts text rather than moving focus, so the base
            // handling is skipped.
            if (!textBox.AcceptsTab)
            {
                base.OnPreviewTabKeyDown(frameworkElement, e);
            }
        }        
    }
}
