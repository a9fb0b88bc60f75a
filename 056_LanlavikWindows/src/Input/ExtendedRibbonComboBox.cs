/*
 * A ribbon combo box whose ICommandSource.Command hands back its Command property after passing it
 * through CommandSourceHelper.GetCommand.
 */
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Input;
using Lanlavik.Windows.Commands;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents a ribbon combobox control.
    /// </summary>
    public class ExtendedRibbonComboBox : RibbonComboBox, ICommandSource, IExtendedRibbonCommandSource
    {
        #region Interfaces

        /// <summary>
        /// This is an explicit implementation, so only callers holding the control as
        /// ICommandSource get the value from CommandSourceHelper; code using the Command property
        /// directly gets it unchanged.
        /// </summary>
        ICommand ICommandSource.Command
        {
            get
            {
                return CommandSourceHelper.GetCommand(Command);
            }
        }

        #endregion Interfaces
    }
}
