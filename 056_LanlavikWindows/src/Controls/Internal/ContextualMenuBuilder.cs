/*
 * Merges a control's own context menu with an internal menu and records that a build has run.
 * BuildContextMenu returns the internal menu unless the two differ. If they differ, MergeMenus
 * places the internal menu's Action items above a separator at the top of the own menu. Reset
 * clears the flag that HasAlreadyBuild reports.
 */
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Manage context menu construction.
    /// </summary>
    class ContextualMenuBuilder
    {
        /// <summary>
        /// Returns the builder status.
        /// </summary>
        internal bool HasAlreadyBuild()
        {
            return _alreadyBuildContextMenu;
        }

        /// <summary>
        /// Reset builder for a new construction.
        /// </summary>
        internal void Reset()
        {
            _alreadyBuildContextMenu = false;
        }

        internal ContextMenu BuildContextMenu(ContextMenu contextMenu, ContextMenu contextMenuInternal)
        {
            // Set on every call, even when nothing is merged; only Reset clears it again.
            _alreadyBuildContextMenu = true;
            ContextMenu result = contextMenuInternal;
            // The same instance, or both null, needs no merge, so the internal menu is returned as
            // it is.
            if (!object.Equals(contextMenu, contextMenuInternal))
            {
                result = MergeMenus(contextMenu, contextMenuInternal);
            }

            return result;
        }

        static ContextMenu MergeMenus(ContextMenu contextMenu, ContextMenu contextMenuInternal)
        {
            ContextMenu result = contextMenu;
            // If the internal menu has nothing to show, the own menu is returned unchanged, even
            // when it is null.
            if (MenuHelper.DoesMenuHasSomethingToShow(contextMenuInternal))
            {
                if (result == null)
                {
                    result = contextMenuInternal;
                }
                else
                {
                    // there's something to show according to the context menu, so the separator must be visible :
                    MakeMerge(result, contextMenuInternal);
                }
            }
            return result;
        }

        static void MakeMerge(ContextMenu resultMenu, ContextMenu contextMenuInternal)
        {
            resultMenu.Items.Insert(0, MenuHelper.CreateSeparator());

            // Walking backwards while inserting at 0 keeps the internal order. Internal [A, B]
            // onto [X] gives [Sep, X], then [B, Sep, X], then [A, B, Sep, X].
            for (int i = contextMenuInternal.Items.Count - 1; i >= 0; i--)
            {
                Action action = contextMenuInternal.Items[i] as Action;
                if (action != null)
                {
                    if (string.IsNullOrEmpty(action.ActionId))
                    {
                        // An empty id gets a new GUID so the duplicate check has something to
                        // compare; this changes the action object itself.
                        action.ActionId = System.Guid.NewGuid().ToString();
                    }

                    // Actions whose id is already in the result menu are skipped, and items that
                    // are not Action are ignored.
                    if (!MenuHelper.ContainsSourceID(resultMenu, action.ActionId))
                    {
                        resultMenu.Items.Insert(0, action);
                    }
                }
            }
            MenuHelper.AdjustSeparatorVisibility(resultMenu, false);
        }

        bool _alreadyBuildContextMenu = false;
    }
}
