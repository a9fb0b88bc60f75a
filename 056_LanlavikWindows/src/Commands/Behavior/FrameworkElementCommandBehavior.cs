/*
 * Base behavior that listens to an element's DataContextChanged. When a data context is replaced,
 * it asks the subclass to refresh CanExecute for each of the element's ExtendedCommands whose
 * trigger is Explicit. OnAttach subscribes and OnDetach unsubscribes, so the two calls must be
 * paired for the same element. A null element throws ArgumentNullException in either call.
 */
using System.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Windows.Commands.Behavior
{
    public abstract class FrameworkElementCommandBehavior : CommandBehavior
    {
        protected abstract void UpdateCanExecuteForCommandWithExplicitTrigger(FrameworkElement frameworkElement,
                                                                              ExtendedCommand command);

        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                throw new ArgumentNullException("frameworkElement");
            }

            frameworkElement.DataContextChanged += DataContextChanged;
        }

        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                throw new ArgumentNullException("frameworkElement");
            }

            frameworkElement.DataContextChanged -= DataContextChanged;
        }

        private void DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var frameworkElement = (FrameworkElement)sender;

            // Skipped when the previous context was null, so the first assignment does not refresh
            // anything. A change from a context to null still triggers a refresh.
            if (e.OldValue != null)
            {
                var extendedCommandValues = CommandSourceHelper.GetExtendedCommands(frameworkElement);

                foreach (var command in extendedCommandValues)
                {
                    if (command.CanExecuteTrigger == CanExecuteTrigger.Explicit)
                    {
                        UpdateCanExecuteForCommandWithExplicitTrigger(frameworkElement, command);
                    }
                }
            }
        }
    }
}
