/*
 * Behavior for MenuItem, the same as the one for buttons. Refreshes go through
 * CommandSourceHelper, which invokes the menu item's non-public UpdateCanExecute by reflection.
 */
using System.Windows.Controls;
using System;

namespace Lanlavik.Windows.Commands.Behavior
{
    public class MenuItemCommandBehavior : FrameworkElementCommandBehavior
    {
        #region FrameworkElementCommandBehavior

        protected override Type InternalGetType()
        {
            return typeof (MenuItem);
        }

        protected override void UpdateCanExecuteForCommandWithExplicitTrigger(
            System.Windows.FrameworkElement frameworkElement, Lanlavik.Windows.Input.ExtendedCommand command)
        {
            // An element that is not a MenuItem throws InvalidCastException here.
            CommandSourceHelper.UpdateCanExecute((MenuItem)(object)frameworkElement);
        }

        #endregion
    }
}
