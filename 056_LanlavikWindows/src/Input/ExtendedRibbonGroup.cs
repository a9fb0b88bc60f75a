/*
 * Ribbon group that also serves as a command source. Its static constructor runs once and makes
 * Center the default horizontal alignment of RibbonGroupPanel.
 */
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Commands;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

namespace Lanlavik.Windows.Input
{
    public class ExtendedRibbonGroup : RibbonGroup, ICommandSource, IExtendedRibbonCommandSource
    {
        static ExtendedRibbonGroup()
        {
            HorizontalAlignmentProperty.OverrideMetadata(typeof(RibbonGroupPanel), new FrameworkPropertyMetadata(HorizontalAlignment.Center));
        }

        #region ICommandSource Members

        /// <summary>
        /// Explicit implementation: callers going through ICommandSource get
        /// CommandSourceHelper.GetCommand's result for Command, not Command itself.
        /// </summary>
        ICommand ICommandSource.Command
        {
            get
            {
                return CommandSourceHelper.GetCommand(this.Command);
            }
        }

        #endregion
    }
}
