/*
 * A ribbon toggle split button that exposes ICommandSource.Command explicitly.
 */
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Input
{
  public class ExtendedRibbonToggleSplitButton : RibbonToggleSplitButton, ICommandSource, IExtendedRibbonCommandSource
  {
    #region ICommandSource Members
    ICommand ICommandSource.Command
    {
      get
      {
        // Returns whatever CommandSourceHelper.GetCommand yields for the button's inherited
        // Command value.
        return CommandSourceHelper.GetCommand(Command);
      }
    }
    #endregion
  }
}
