/*
 * Sends the contextual ribbon tab group of the active form to UIManager, choosing primary or
 * secondary from the ItemsSwapper found in the main window's visual tree. If no swapper is found,
 * nothing is updated.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Helper for handling contectual tabs in the ribbon
    /// </summary>
    public static class RibbonContextualTabHelper
    {
        /// <summary>
        /// Update the Ribbon Contextual Tab.
        /// </summary>
        /// <param name="currentSelector">Current explorer selector.</param>
        /// <param name="currentUIForm">The current active UI Form.</param>
        public static void UpdateRibbonContextualTab( SwapperSelector currentSelector, UIFormBase currentUIForm )
        {
            // With no active form, null is passed on as the tab group.
            ToolBarContextualTabGroupAction contextualTabGroup = null;
            if ( null != currentUIForm )
            {
                contextualTabGroup = currentUIForm.EffectiveContextualTabGroup;
            }
            // Looks up an ItemsSwapper under Application.Current.MainWindow.
            var items = Media.ExtendedVisualTreeHelper.GetChildByType<ItemsSwapper>( System.Windows.Application.Current.MainWindow );

            if (items != null)
            {
                // In FloatingPanel mode each selector updates its own tab: Primary updates the
                // primary tab and Secondary updates the secondary tab.
                if (items.Mode == SwapperMode.FloatingPanel)
                {
                    if (currentSelector == SwapperSelector.Primary)
                    {
                        UIManager.Instance.UpdatePrimaryContextualTab(contextualTabGroup);
                    }
                    else if ( currentSelector == SwapperSelector.Secondary )
                    {
                        UIManager.Instance.UpdateSecondaryContextualTab( contextualTabGroup );
                    }
                }
                else
                {
                    // In other modes only the active swapper's selector causes an update, and it
                    // always goes to the primary tab.
                    if (currentSelector == items.ActiveSwapper)
                    {
                        UIManager.Instance.UpdatePrimaryContextualTab(contextualTabGroup);
                    }
                }
            }
        }
    }
        
}
