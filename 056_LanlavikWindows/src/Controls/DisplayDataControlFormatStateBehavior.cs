/*
 * Saves and restores the view settings of a DisplayDataControl as a DisplayDataControlFormatState:
 * its layout, whether the filter, master and slave panes are expanded, and their sizes.
 * GetFormatStateOverride reads these values from the control into a new state, and
 * SetFormatStateOverride writes a saved state back onto the control. Pane flags are only read or
 * written for panes that the control's DisplayControlTemplate reports as expandable, and nothing
 * about panes is touched while the control has no template.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Windows;

    using Lanlavik.Data.FormatState;

    public class DisplayDataControlFormatStateBehavior : TabbedControlFormatStateBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(DisplayDataControl);
        }

        /// <summary>
        /// Writes a saved state onto the control; if the format is not a
        /// DisplayDataControlFormatState, nothing is applied.
        /// </summary>
        protected override void SetFormatStateOverride(DependencyObject obj, FormatStateElementBase format)
        {
            DisplayDataControl dataControl = obj as DisplayDataControl;
            DisplayDataControlFormatState formatControl = format as DisplayDataControlFormatState;
            if (formatControl != null)
            {
                // A null LayoutType leaves the current layout in place; otherwise the stored enum
                // name is parsed back, and Enum.Parse throws if it is not a member of
                // DisplayDataLayoutType.
                if (formatControl.LayoutType != null)
                {
                    dataControl.DisplayDataLayout =
                        (DisplayDataControl.DisplayDataLayoutType)Enum.Parse(
                            typeof(DisplayDataControl.DisplayDataLayoutType),
                            formatControl.LayoutType);
                }

                if (dataControl.DisplayControlTemplate != null)
                {
                    if (dataControl.DisplayControlTemplate.IsFilterExpandable())
                    {
                        dataControl.IsFilterExpanded = formatControl.IsFilterExpanded;
                    }

                    if (dataControl.DisplayControlTemplate.IsMasterExpandable())
                    {
                        dataControl.IsMasterExpanded = formatControl.IsMasterExpanded;
                    }

                    if (dataControl.DisplayControlTemplate.IsSlaveExpandable())
                    {
                        dataControl.IsSlaveExpanded = formatControl.IsSlaveExpanded;
                    }

                    // Sizes depend on the saved expanded flag, not on the expandable checks above,
                    // so a pane saved as collapsed keeps its current size, and a saved size is
                    // restored even for a pane that is not expandable.
                    if (formatControl.IsFilterExpanded)
                    {
                        dataControl.DisplayControlTemplate.FilterSize = formatControl.FilterSize;
                    }

                    if (formatControl.IsMasterExpanded)
                    {
                        dataControl.DisplayControlTemplate.MasterSize = formatControl.MasterSize;
                    }

                    if (formatControl.IsSlaveExpanded)
                    {
                        dataControl.DisplayControlTemplate.SlaveSize = formatControl.SlaveSize;
                    }
                }
            }
        }

        /// <summary>
        /// Always returns a new state object; when obj is not a DisplayDataControl, the state is
        /// returned just as it was constructed.
        /// </summary>
        protected override FormatStateElementBase GetFormatStateOverride(DependencyObject obj)
        {
            DisplayDataControlFormatState displayFormatControl = new DisplayDataControlFormatState();
            DisplayDataControl dataControl = obj as DisplayDataControl;
            if (dataControl != null)
            {
                displayFormatControl.Name = dataControl.Name;

                // The layout is stored as its enum name so that SetFormatStateOverride can turn it
                // back with Enum.Parse.
                displayFormatControl.LayoutType = dataControl.DisplayDataLayout.ToString();
                if (dataControl.DisplayControlTemplate != null)
                {
                    // For a pane that is not expandable, its flag keeps the value the new state
                    // was constructed with.
                    if (dataControl.DisplayControlTemplate.IsFilterExpandable())
                    {
                        displayFormatControl.IsFilterExpanded = dataControl.IsFilterExpanded;
                    }

                    if (dataControl.DisplayControlTemplate.IsMasterExpandable())
                    {
                        displayFormatControl.IsMasterExpanded = dataControl.IsMasterExpanded;
                    }

                    if (dataControl.DisplayControlTemplate.IsSlaveExpandable())
                    {
                        displayFormatControl.IsSlaveExpanded = dataControl.IsSlaveExpanded;
                    }

                    // Unlike the flags, all three sizes are copied whenever a template exists; on
                    // restore only the sizes of panes saved as expanded are used.
                    displayFormatControl.FilterSize = dataControl.DisplayControlTemplate.FilterSize;
                    displayFormatControl.MasterSize = dataControl.DisplayControlTemplate.MasterSize;
                    displayFormatControl.SlaveSize = dataControl.DisplayControlTemplate.SlaveSize;
                }
            }

            return displayFormatControl;
        }
    }
}
