/*
 * Command behavior for ButtonBase. It refreshes an explicit-trigger command through
 * CommandSourceHelper, which invokes the button's non-public UpdateCanExecute.
 */
using System.Windows.Controls.Primitives;
using System;

namespace Lanlavik.Windows.Commands.Behavior
{
    public class ButtonBaseCommandBehavior : FrameworkElementCommandBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof (ButtonBase);
        }

        protected override void UpdateCanExecuteForCommandWithExplicitTrigger(
            System.Windows.FrameworkElement frameworkElement, Lanlavik.Windows.Input.ExtendedCommand command)
        {
            // Throws InvalidCastException when the element is not a ButtonBase.
            CommandSourceHelper.UpdateCanExecute((ButtonBase)(object)frameworkElement);
        }
    }
}
