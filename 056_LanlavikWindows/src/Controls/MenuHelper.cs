/*
 * Hooks WPF context-menu opening so that, before a menu appears, an element's own menu is built
 * and merged with the menus of its nearest ExtendedDataGrid and UIFormBase ancestors, and
 * separators are then hidden or restored to match the items left visible. The static constructor
 * registers class handlers for TextBoxBase, PasswordBox, FrameworkElement and
 * FrameworkContentElement, plus a ContextMenu change callback for TextBoxBase. The opening paths
 * end in EnrichContextMenu followed by a one-shot Opened handler, which is tracked by the
 * HasAttachedOpenedHandler attached flag and closes a menu whose items are all hidden by rights.
 * Merging moves Action items by ActionId and gives a new GUID id to any action that lacks one. It
 * may also briefly open a source menu, invisibly, to refresh its DataContext. Other helpers clone
 * and concatenate menus and put spelling suggestions at the top of a text box's menu.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Collections;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Media;

using Lanlavik.Rights;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Controls
{
    internal static class MenuHelper
    {
        #region static properties

        /// <summary>
        /// Attached flag on a ContextMenu that is true while ContextMenu_Opened is subscribed to
        /// its Opened event; AttachOpenedEventHandler reads it to avoid a second subscription, and
        /// the handler clears it when it unsubscribes itself.
        /// </summary>
        public static readonly DependencyProperty HasAttachedOpenedHandlerProperty =
            DependencyProperty.RegisterAttached("HasAttachedOpenedHandler",
                                                typeof(bool),
                                                typeof(MenuHelper),
                                                new FrameworkPropertyMetadata(false));

        #endregion

        #region static methods
        /// <summary>
        /// Must be called before the first context menu opens, because none of the class handlers
        /// exist until some member of MenuHelper is touched; later calls change nothing.
        /// </summary>
        public static void Initialize()
        {
            // Do nothing. This is only useful for launching the static constructor.
        }

        public static bool GetHasAttachedOpenedHandler(ContextMenu menu)
        {
            return (bool)menu.GetValue(HasAttachedOpenedHandlerProperty);
        }

        public static void SetHasAttachedOpenedHandler(ContextMenu menu, bool value)
        {
            menu.SetValue(HasAttachedOpenedHandlerProperty, value);
        }

        /// <summary>
        /// Class handlers apply to the given type and all its subclasses, and they are registered
        /// once, when the type initializes.
        /// </summary>
        static MenuHelper()
        {
            // TextBoxBase gets its own handler; the generic FrameworkElement handler below skips
            // TextBoxBase senders, so a text box is enriched only once per opening.
            EventManager.RegisterClassHandler(typeof(TextBoxBase), ContextMenuService.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpeningThunkForTextBoxBaseElement));
            // PasswordBox derives from Control rather than TextBoxBase, so it needs its own
            // registration to borrow the menu of its ExtendedTextBox ancestor.
            EventManager.RegisterClassHandler(typeof(PasswordBox), ContextMenuService.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpeningThunkForPasswordBox));

            // ContextMenu has been set on the ExtendedTextBox
            ContextMenuService.ContextMenuProperty.OverrideMetadata(typeof(TextBoxBase), new FrameworkPropertyMetadata(ContextMenu_Changed));

            // No other ways to hook up all events with just one call.
            EventManager.RegisterClassHandler(typeof(FrameworkElement), ContextMenuService.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpeningThunk));
            // FrameworkContentElement does not derive from FrameworkElement, so it needs a
            // separate registration; the shared thunk resolves such senders to a FrameworkElement.
            EventManager.RegisterClassHandler(typeof(FrameworkContentElement), ContextMenuService.ContextMenuOpeningEvent, new ContextMenuEventHandler(OnContextMenuOpeningThunk));
        }

        /// <summary>
        /// Runs whenever the ContextMenu property of any TextBoxBase changes, through the metadata
        /// override in the static constructor; the event args are not used.
        /// </summary>
        private static void ContextMenu_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            TextBoxBase sender = (TextBoxBase)obj;

            // Only text boxes created by a control template are handled. The text box's own menu
            // is built if needed, then the menu of the component found by GetRealComponent is
            // merged into it. If the text box had no menu, EnrichContextMenu assigns it a new one,
            // which re-enters this callback once; on that second pass the target already has a
            // menu, so the recursion stops.
            if (sender.TemplatedParent != null)
            {
                FrameworkElement component = ExtendedVisualTreeHelper.GetRealComponent(sender);
                BuildContextMenuIfElementIsIContextMenuInternal(sender);
                EnrichContextMenu(sender, component);
            }
        }

        /// <summary>
        /// Class handler for ContextMenuOpening on every TextBoxBase, so items merged here are
        /// already present in the menu that is about to open.
        /// </summary>
        private static void OnContextMenuOpeningThunkForTextBoxBaseElement(object sender, ContextMenuEventArgs e)
        {
            TextBoxBase senderTextBoxBaseElement = sender as TextBoxBase;

            if (senderTextBoxBaseElement != null)
            {
                EnrichContextMenu(senderTextBoxBaseElement);
                AttachOpenedEventHandler(senderTextBoxBaseElement);
            }
        }

        private static void OnContextMenuOpeningThunkForPasswordBox(object sender, ContextMenuEventArgs e)
        {
            PasswordBox senderPasswordBoxElement = sender as PasswordBox;

            // The sender's menu comes from its parent extended text box.
            if (senderPasswordBoxElement != null)
            {
                // GetParentByType may return null when the password box is not inside an
                // ExtendedTextBox; EnrichContextMenu and AttachOpenedEventHandler both accept
                // null, and the assignment below is then skipped.
                ExtendedTextBox parent = ExtendedVisualTreeHelper.GetParentByType(typeof(ExtendedTextBox), senderPasswordBoxElement) as ExtendedTextBox;
                EnrichContextMenu(parent);
                AttachOpenedEventHandler(parent);

                if (parent != null)
                {
                    // The password box shows the very same ContextMenu instance as its parent, so
                    // the enrichment and the Opened hook applied to the parent also apply here.
                    senderPasswordBoxElement.ContextMenu = parent.ContextMenu;
                }
            }
        }

        /// <summary>
        /// Generic handler for FrameworkElement and FrameworkContentElement senders; it also
        /// receives TextBoxBase and PasswordBox senders because they are FrameworkElements.
        /// </summary>
        private static void OnContextMenuOpeningThunk(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement senderElement;

            if (sender is FrameworkContentElement)
            {
                // A content element is replaced by the FrameworkElement that GetRealComponent
                // returns for it, and that element's menu is the one enriched.
                senderElement = ExtendedVisualTreeHelper.GetRealComponent((FrameworkContentElement)sender);
            }
            else
            {
                // Only FrameworkElement and FrameworkContentElement senders are registered for
                // this handler, so this cast matches the registrations in the static constructor.
                senderElement = (FrameworkElement)sender;
            }

            // Just in case it would not be handled by OnContextMenuOpeningThunkForTextBoxBaseElement
            if (!(senderElement is System.Windows.Controls.Primitives.TextBoxBase))
            {
                EnrichContextMenu(senderElement);
                AttachOpenedEventHandler(senderElement);
            }
        }

        /// <summary>
        /// Subscribes the one-shot Opened handler to the element's current menu at most once. The
        /// flag lives on the menu, so elements that share one menu instance, such as a PasswordBox
        /// and its ExtendedTextBox, share a single subscription.
        /// </summary>
        private static void AttachOpenedEventHandler(FrameworkElement element)
        {
            // can be null if no ContextMenu nor MenuWrapper has been defined
            if (element != null && element.ContextMenu != null)
            {
                // add a "friendly" "hook" for rights handling
                if (!GetHasAttachedOpenedHandler(element.ContextMenu))
                {
                    element.ContextMenu.Opened += ContextMenu_Opened;
                    SetHasAttachedOpenedHandler(element.ContextMenu, true);
                }
            }
        }

        /// <summary>
        /// Runs once per subscription, right after the menu opens, and unsubscribes itself; the
        /// next ContextMenuOpening re-arms it.
        /// </summary>
        private static void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = (ContextMenu)sender;

            // remove
            menu.Opened -= ContextMenu_Opened;
            SetHasAttachedOpenedHandler(menu, false);

            // When OverrideVisibility is bound, visibility is left to that binding. Otherwise it
            // is derived from the items: a menu whose items all have RightType.None or collapsed
            // override visibility is collapsed, and any other menu is forced visible.
            Binding visbinding = BindingOperations.GetBinding(menu, FunctionManager.OverrideVisibilityProperty);
            
            if (visbinding is null)
            {
                if (!HasVisibleItems(menu))
                {
                    menu.Visibility = Visibility.Collapsed;
                }
                else if (menu.Visibility != Visibility.Visible)
                {
                    menu.Visibility = Visibility.Visible;
                }
            }

            // A menu that ends up not visible, whether by the rule above or by its binding, is
            // closed again so that no empty popup stays open.
            if (menu.Visibility != Visibility.Visible)
            {
                menu.IsOpen = false;
            }
        }

        /// <summary>
        /// Builds the element's menu if it is built on demand. It then appends the items of the
        /// nearest ExtendedDataGrid ancestor's menu, then those of the nearest UIFormBase
        /// ancestor's menu, so grid items come before form items. A null element, or one still
        /// without a menu after building, is left unchanged.
        /// </summary>
        internal static void EnrichContextMenu(FrameworkElement element)
        {
            BuildContextMenuIfElementIsIContextMenuInternal(element);

            // can be null if no ContextMenu nor MenuWrapper has been defined
            if (element != null && element.ContextMenu != null)
            {
                // Each ancestor's menu is built first if needed; when no such ancestor exists, the
                // helper receives null and does nothing.
                ExtendedDataGrid parentExtendedDataGrid = ExtendedVisualTreeHelper.GetParentByType(typeof(ExtendedDataGrid), element) as ExtendedDataGrid;
                EnrichContextMenuWithFrameworkElement(parentExtendedDataGrid, element);

                UIFormBase formWrapper = ExtendedVisualTreeHelper.GetParentByType(typeof(UIFormBase), element) as UIFormBase;
                EnrichContextMenuWithFrameworkElement(formWrapper, element);

                // Separators are adjusted only when something is visible; a menu with nothing
                // visible is left as it is, and ContextMenu_Opened may later collapse it.
                if (HasVisibleItems(element.ContextMenu))
                {
                    AdjustSeparatorVisibility(element.ContextMenu.Items, false);
                }
            }
        }

        /// <summary>
        /// Lets a control that implements IContextMenuInternal create or refresh its menu before
        /// that menu is read; other elements and null pass through untouched.
        /// </summary>
        private static void BuildContextMenuIfElementIsIContextMenuInternal(FrameworkElement element)
        {
            IContextMenuInternal ctxInternal = element as IContextMenuInternal;

            if (ctxInternal != null)
            {
                ctxInternal.CheckBuildContextMenu();
            }
        }

        /// <summary>
        /// Null-safe wrapper: builds the complement host's menu if needed, then merges it into the
        /// target host's menu.
        /// </summary>
        private static void EnrichContextMenuWithFrameworkElement(FrameworkElement complementMenuHost, FrameworkElement targetMenuHost)
        {
            if (complementMenuHost != null)
            {
                BuildContextMenuIfElementIsIContextMenuInternal(complementMenuHost);
                EnrichContextMenu(targetMenuHost, complementMenuHost);
            }
        }

        /// <summary>
        /// Enrich contextMenu with complementMenuHost ContextMenu
        /// </summary>
        private static void EnrichContextMenu(FrameworkElement targetMenuHost, FrameworkElement complementMenuHost)
        {
            ContextMenu complementContextMenu = complementMenuHost.ContextMenu;

            if (complementContextMenu == null)
            {
                return; // nothing to do
            }

            // A target without a menu receives a new empty ContextMenu. This happens even when
            // nothing is appended below because the complement has no visible items.
            ContextMenu targetContextMenu = targetMenuHost.ContextMenu;

            if (targetContextMenu == null)
            {
                // Target elementContextMenu needs to be created
                targetMenuHost.ContextMenu = new ContextMenu();
                targetContextMenu = targetMenuHost.ContextMenu;
            }

            // ComplementicContextMenu is not the same one,
            // and ComplementicContextMenu has visible id
            // -> menu actions from complementicContextMenu are added to the ContextMenu of the current element
            if (!complementContextMenu.Equals(targetContextMenu) && HasVisibleItems(complementContextMenu))
            {
                // Skipped when both hosts share the same menu instance, so a menu is never
                // appended to itself. The complement host is passed so that ConcatenateMenus can
                // refresh the complement menu's DataContext against it, and a separator is
                // requested between the two groups.
                ConcatenateMenus(targetContextMenu, complementContextMenu, complementMenuHost, true);
            }
        }

        /// <summary>
        /// Setting DataContext to null first makes the reassignment a real value change, so
        /// bindings inside the menu are re-evaluated even when the grid's DataContext is the same
        /// object; afterwards the menu holds that DataContext as a local value.
        /// </summary>
        internal static void ResetDataContextFromDataGrid(global::Microsoft.Windows.Controls.DataGrid dataGrid)
        {
            if (dataGrid != null && dataGrid.ContextMenu != null)
            {
                dataGrid.ContextMenu.DataContext = null;
                dataGrid.ContextMenu.DataContext = dataGrid.DataContext;
            }

        }

        /// <summary>
        /// Creates a new menu of the same type. Its Action items are the same instances as in the
        /// source, not copies. Nested Menu and ContextMenu items are cloned recursively, and
        /// Separator items are replaced by new Separators. Other MenuBase types throw
        /// NotSupportedException, and any other item is traced as a warning and dropped. A null
        /// menu gives null.
        /// </summary>
        internal static TMenu CloneMenu<TMenu>(TMenu menu) where TMenu : MenuBase, new()
        {
            if (menu == null)
            {
                return null;
            }

            TMenu cloneMenu = new TMenu();

            foreach (var item in menu.Items)
            {
                Lanlavik.Windows.Input.Action action = item as Lanlavik.Windows.Input.Action;

                MenuBase menuItem = item as MenuBase;

                if (action != null)
                {
                    cloneMenu.Items.Add(action);
                }
                else
                {
                    if (menuItem != null)
                    {
                        if (menuItem is Menu)
                        {
                            cloneMenu.Items.Add(CloneMenu((item as Menu)));
                        }
                        else if (menuItem is ContextMenu)
                        {
                            cloneMenu.Items.Add(CloneMenu((item as ContextMenu)));
                        }
                        else
                        {
                            throw new NotSupportedException("Ce type de menu n'est pas géré pour le moment");
                        }
                    }
                    else
                    {
                        if (item is Separator)
                        {
                            cloneMenu.Items.Add(new Separator());
                        }
                        else
                        {
                            Lanlavik.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                                                                             "Impossible de cloner cet élément de menu: {0}",
                                                                             item),
                                                               Lanlavik.Diagnostics.TraceLevel.Warning);
                        }
                    }
                }
            }
            return cloneMenu;
        }

        /// <summary>
        ///  Search for context menu from the element up to its parents.
        ///   Return a clone of the first non-empty context menu found.
        /// </summary>
        ///  <param name="element"></param>
        ///  <returns></returns>
        internal static ContextMenu GetContextMenuForElement(FrameworkElement element)
        {
            // Walks visual parents only. The walk ends at the first parent that is not a
            // FrameworkElement, giving null if no non-empty menu was met before it. For example,
            // an element with an empty menu under a parent whose menu holds two Actions yields a
            // new ContextMenu holding those same two Action instances.
            ContextMenu contextMenu = null;

            while (element != null)
            {
                if (element.ContextMenu != null && !element.ContextMenu.Items.IsEmpty)
                {
                    contextMenu = element.ContextMenu;
                    break;
                }

                element = VisualTreeHelper.GetParent(element) as FrameworkElement;
            }

            if (contextMenu != null)
            {
                return CloneMenu(contextMenu);
            }

            return null;
        }

        /// <summary>
        /// Builds a fresh ContextMenu of ActionSource entries that refer to source actions only by
        /// ActionId: the first element's items, then an optional separator, then the second
        /// element's items. Every item in both menus must be an Action, because the typed foreach
        /// casts each one. Source actions are changed in place: a missing ActionId gets a new GUID,
        /// and each action's DataContext is set to its host's DataContext. The entry for a
        /// separator action is created disabled.
        /// </summary>
        internal static ContextMenu ConcatenateContextualMenus(FrameworkElement firstElement, FrameworkElement secondElement, bool addSeparator)
        {
            //httpdoc: règle de concaténation: si le déclenchement du menu vient de ListBox.ItemMenu,
            // le menu est concatené avec celui du ListBoxElement
            // Le menu ListBoxElement apparaît en premier
            ContextMenu res = new ContextMenu();

            if (firstElement != null && firstElement.ContextMenu != null)
            {
                foreach (Lanlavik.Windows.Input.Action action in firstElement.ContextMenu.Items)
                {
                    if (String.IsNullOrEmpty(action.ActionId))
                    {
                        action.ActionId = Guid.NewGuid().ToString();
                    }

                    ActionSource newMenuAction = new ActionSource()
                    {
                        ActionId = action.ActionId
                    };

                    action.SetValue(FrameworkElement.DataContextProperty, firstElement.GetValue(FrameworkElement.DataContextProperty));

                    if (action.IsSeparator)
                    {
                        newMenuAction.IsEnabled = false;
                    }

                    res.Items.Add(newMenuAction);
                }
            }

            if (secondElement != null && secondElement.ContextMenu != null)
            {
                // The separator is added whenever the second menu has items and addSeparator is
                // true, even if the first menu contributed nothing; the separator pass at the end
                // decides what stays shown.
                if (secondElement.ContextMenu.HasItems & addSeparator)
                {
                    // en préalable, rajoute un séparateur
                    res.Items.Add(new Lanlavik.Windows.Input.Action() { IsSeparator = true, Name = "xMenusSeparator" });
                }
                foreach (Lanlavik.Windows.Input.Action action in secondElement.ContextMenu.Items)
                {
                    if (String.IsNullOrEmpty(action.ActionId))
                    {
                        action.ActionId = Guid.NewGuid().ToString();
                    }

                    ActionSource newMenuAction = new ActionSource()
                    {
                        ActionId = action.ActionId
                    };

                    action.SetValue(FrameworkElement.DataContextProperty, secondElement.GetValue(FrameworkElement.DataContextProperty));

                    if (action.IsSeparator)
                    {
                        newMenuAction.IsEnabled = false;
                    }

                    res.Items.Add(newMenuAction);
                }
            }

            AdjustSeparatorVisibility(res.Items, false);

            return res;
        }

        /// <summary>
        /// Appends each Action of menuToAppend to firstMenu unless an action with the same ActionId
        /// is already there, so merging on every opening does not duplicate items. Actions are
        /// moved by reference, with ParentControl pointing at their source menu, and non-Action
        /// items are ignored. At most one separator is inserted, just before the first newly
        /// appended action, and only when firstMenu already had items and both menus have visible
        /// items.
        /// </summary>
        internal static void ConcatenateMenus(MenuBase firstMenu, MenuBase menuToAppend, FrameworkElement hostMenuToAppend, bool addSeparator)
        {
            bool separatorAdded = false;
            bool menusHaveBeenOpened = false;

            if (firstMenu != null && menuToAppend != null)
            {
                foreach (var menuItem in menuToAppend.Items)
                {
                    Lanlavik.Windows.Input.Action action = menuItem as Lanlavik.Windows.Input.Action;

                    if (action != null)
                    {
                        // An action without an id gets a GUID now, so that ContainsSourceID
                        // recognises it on later merges.
                        if (String.IsNullOrEmpty(action.ActionId))
                        {
                            action.ActionId = Guid.NewGuid().ToString();
                        }

                        if (!MenuHelper.ContainsSourceID(firstMenu, action.ActionId))
                        {
                            if (!separatorAdded && !firstMenu.Items.IsEmpty && addSeparator && MenuHelper.HasVisibleItems(firstMenu) && MenuHelper.HasVisibleItems(menuToAppend))
                            {
                                firstMenu.Items.Add(new Lanlavik.Windows.Input.Action() { IsSeparator = true, Name = "xMenusSeparator" });
                                separatorAdded = true;
                            }

                            // Refresh the DataContext if needed (e.i: we're on another instance of DataGridRow since 
                            // we changed the DataGrid DataContext item.
                            if (!menusHaveBeenOpened)
                            {
                                // Refresh attempts continue action by action until one of them
                                // actually reopens the source menu; after that, no further attempt
                                // is made in this call.
                                menusHaveBeenOpened = OpenHostMenuToAppendForRefreshDataContextIfNecessary(menuToAppend, hostMenuToAppend, action);
                            }

                            action.ParentControl = menuToAppend;
                            firstMenu.Items.Add(action);
                            separatorAdded = true;
                        }
                        else
                        {
                            // Actions that are already present still take part in the refresh, so
                            // a menu whose items were all merged earlier is still rebound to the
                            // current host.
                            if (!menusHaveBeenOpened)
                            {
                                menusHaveBeenOpened = OpenHostMenuToAppendForRefreshDataContextIfNecessary(menuToAppend, hostMenuToAppend, action);
                            }
                        }
                    }
                }

                AdjustSeparatorVisibility(firstMenu.Items, false);
            }
        }
      
        /// <summary>
        /// Returns true only when it actually opened and closed menuToAppend. It acts on
        /// non-separator actions with a host, and only when the Command or CommandParameter of the
        /// action is bound. The open is collapsed and uses the host as PlacementTarget; the finally
        /// block closes the menu and restores its visibility and placement even if opening throws.
        /// </summary>
        private static bool OpenHostMenuToAppendForRefreshDataContextIfNecessary(MenuBase menuToAppend, FrameworkElement hostMenuToAppend, Lanlavik.Windows.Input.Action action)
        {
            if (!action.IsSeparator  && hostMenuToAppend != null)
            {
                // Proceeds when the action has no command, when its DataContext differs from the
                // host's, or when its command is a UIDelegateCommand. For example, an action with
                // a command and DataContext row A, while the host now shows row B, fails the
                // equality check and triggers the refresh.
                if (!(action.Command != null && object.Equals(hostMenuToAppend.DataContext, action.GetValue(FrameworkElement.DataContextProperty))) || action.Command is UIDelegateCommand)
                {
                    BindingExpressionBase bindingCommand = BindingOperations.GetBindingExpressionBase(action, ActionBase.CommandProperty);
                    BindingExpressionBase bindingParam = BindingOperations.GetBindingExpressionBase(action, ActionBase.CommandParameterProperty);

                    // Update
                    if (bindingCommand != null || bindingParam != null)
                    {
                        // The cast requires menuToAppend to be a ContextMenu; on the
                        // EnrichContextMenu path it is always the complement host's ContextMenu.
                        var contextMenuToAppend = (ContextMenu)menuToAppend;
                        AdjustSeparatorVisibility(contextMenuToAppend.Items, false);
                        Visibility oldVisibility = contextMenuToAppend.Visibility;

                        try
                        {
                            // Modifie le PlacementTarget de manière à mettre à jour le DataContext
                            contextMenuToAppend.PlacementTarget = hostMenuToAppend;
                            contextMenuToAppend.Visibility = Visibility.Collapsed;
                            contextMenuToAppend.IsOpen = true;
                        }
                        finally
                        {
                            // ferme le menu
                            contextMenuToAppend.IsOpen = false;
                            contextMenuToAppend.Visibility = oldVisibility;
                            contextMenuToAppend.ClearValue(ContextMenu.PlacementTargetProperty);
                            contextMenuToAppend.DestroyPopup();
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Linear scan of Action items only, using ordinal, case-sensitive comparison; a null
        /// actionId matches an Action whose ActionId is also null.
        /// </summary>
        internal static bool ContainsSourceID(MenuBase firstMenu, string actionId)
        {
            bool containsSourceID = false;
            
            foreach (var menuItem in firstMenu.Items)
            {
                Lanlavik.Windows.Input.Action action = menuItem as Lanlavik.Windows.Input.Action;

                if (action != null && string.Equals(action.ActionId, actionId, StringComparison.Ordinal))
                {
                    containsSourceID = true;
                    break;
                }
            }
            return containsSourceID;
        }

        /// <summary>
        /// Both inputs null gives null. Both set gives a clone of firstMenu followed by each
        /// MenuActionBase of menuToAppend not already in the clone. If only one is null, the result
        /// is a clone of the other. Unlike ConcatenateMenus, duplicates are found by reference
        /// through Items.Contains rather than by ActionId, and the appended items are shared
        /// instances.
        /// </summary>
        internal static TMenu CloneAndConcatenateMenus<TMenu>(TMenu firstMenu, TMenu menuToAppend, bool addSeparator) where TMenu : MenuBase, new()
        {
            TMenu res = null;
            bool separatorAdded = false;

            if (firstMenu == null && menuToAppend == null || firstMenu != null && menuToAppend != null)
            {
                // Copie funcinfolist
                if (firstMenu != null)
                {
                    res = CloneMenu(firstMenu);
                    foreach (var menuItem in menuToAppend.Items)
                    {
                        MenuActionBase menuAction = menuItem as MenuActionBase;

                        if (menuAction != null && res.Items.Contains(menuAction) == false)
                        {
                            // The separator goes in once, before the first appended item, and only
                            // when firstMenu is non-empty, addSeparator is set and both source
                            // menus have visible items; these checks read firstMenu, not the
                            // clone.
                            if (!separatorAdded && !firstMenu.Items.IsEmpty && addSeparator && MenuHelper.HasVisibleItems(firstMenu) && MenuHelper.HasVisibleItems(menuToAppend))
                            {
                               res.Items.Add(MenuHelper.CreateSeparator());
                               separatorAdded = true;
                            }
                            res.Items.Add(menuAction);
                        }
                    }
                }
            }
            else
            {
                if (firstMenu == null)
                {
                    res = CloneMenu(menuToAppend);
                }
                else if (menuToAppend == null)
                {
                    res = CloneMenu(firstMenu);
                }
            }
            return res;
        }

        /// <summary>
        /// Separators here are Action items flagged IsSeparator rather than WPF Separator controls;
        /// this one is named differently from the separators that ConcatenateMenus inserts.
        /// </summary>
        internal static Lanlavik.Windows.Input.Action CreateSeparator()
        {
            return new Lanlavik.Windows.Input.Action()
            {
                Name = "xContextMenuSeparator",
                IsSeparator = true
            };
        }

        /// <summary>
        /// Same concatenation with no separator between the two groups.
        /// </summary>
        internal static TMenu CloneAndConcatenateMenus<TMenu>(TMenu firstMenu, TMenu menuToAppend) where TMenu : MenuBase, new()
        {
            return CloneAndConcatenateMenus(firstMenu, menuToAppend, false);
        }

        /// <summary>
        /// An item counts as visible when it is a DependencyObject whose OverrideRightType is not
        /// RightType.None and whose OverrideVisibility is not Collapsed. Other items are ignored,
        /// so an empty menu gives false. The scan stops at the first visible item.
        /// </summary>
        public static bool HasVisibleItems(MenuBase menu)
        {
            foreach (var item in menu.Items)
            {
                DependencyObject depObject = item as DependencyObject;
                if (depObject != null)
                {
                    if (depObject.GetValue(FunctionManager.OverrideRightTypeProperty).Equals(Lanlavik.Rights.RightType.None) == false
                        && depObject.GetValue(FunctionManager.OverrideVisibilityProperty).Equals(Visibility.Collapsed) == false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Masque les séparateurs sans N utiles.
        /// </summary>
        internal static void AdjustSeparatorVisibility(IEnumerable items, bool recursive)
        {
            // Visibility here depends only on OverrideRightType: RightType.None hides an item, and
            // separators are hidden or restored by setting it to None or to Update. A separator is
            // kept only when a visible non-separator lies between it and the previous kept
            // separator or the start of the list. Example: for [A, S1, S2, B, S3] with A and B
            // visible, S1 is kept, S2 is hidden as a double, and S3 is hidden at the end because
            // nothing visible follows it.
            bool previousIsVisible = false;
            bool lastSeparatorIsVisible = false;
            Lanlavik.Windows.Input.Primitives.MenuActionBase lastSeparator = null;

            foreach (var menuItem in items)
            {
                Lanlavik.Windows.Input.Primitives.MenuActionBase menuAction = menuItem as Lanlavik.Windows.Input.Primitives.MenuActionBase;

                if (menuAction != null)
                {
                    if (menuAction.IsSeparator)
                    {
                        // No visible item has appeared since the previous kept separator or the
                        // start of the list, so this separator would be redundant.
                        if (!previousIsVisible && FunctionManager.GetOverrideRightType(menuAction) != RightType.None)
                        {
                            FunctionManager.SetOverrideRightType(menuAction, RightType.None);
                        }
                        else if (previousIsVisible && FunctionManager.GetOverrideRightType(menuAction) == RightType.None)
                        {
                            // To unmask
                            FunctionManager.SetOverrideRightType(menuAction, RightType.Update);
                        }

                        // Only a separator left visible becomes the candidate last separator;
                        // clearing previousIsVisible means the next separator stays hidden until
                        // another visible item appears.
                        if (FunctionManager.GetOverrideRightType(menuAction) != RightType.None)
                        {
                            lastSeparator = menuAction;
                            lastSeparatorIsVisible = false;
                            previousIsVisible = false;
                        }
                    }
                    else
                    {
                        if (FunctionManager.GetOverrideRightType(menuAction) != RightType.None)
                        {
                            previousIsVisible = true;

                            // Records that the most recently kept separator has a visible item
                            // after it, so the check at the end keeps it.
                            if (lastSeparator != null && FunctionManager.GetOverrideRightType(lastSeparator) != RightType.None)
                            {
                                lastSeparatorIsVisible = true;
                            }
                            // Recursion enters only the submenus of visible items; hidden submenus
                            // keep their separators as they are.
                            if (recursive)
                            {
                                AdjustSeparatorVisibility(menuAction.Items, recursive);
                            }
                        }
                    }
                }
            }

            // Trailing case: the last kept separator is hidden if no visible item followed it.
            if (lastSeparator != null)
            {
                if (!lastSeparatorIsVisible && FunctionManager.GetOverrideRightType(lastSeparator) != RightType.None)
                {
                    FunctionManager.SetOverrideRightType(lastSeparator, RightType.None);
                }
            }
        }

        /// <summary>
        /// Adjusts the list that contains menu: its Parent's Items when it is nested, otherwise the
        /// Items of the first ContextMenu found by walking the logical tree up from ParentControl.
        /// The walk runs only when Container is null, so with a Container set, or with no
        /// ContextMenu found, nothing is adjusted.
        /// </summary>
        internal static void AdjustSeparatorVisibility(MenuActionBase menu, bool recursive)
        {
            IEnumerable itemCollection;

            if (menu.Parent != null)
            {
                itemCollection = menu.Parent.Items;
            }
            else
            {
                DependencyObject t = menu.ParentControl;
                ContextMenu contextMenu = null;

                if (menu.Container == null)
                {
                    while (contextMenu == null && t != null)
                    {
                        if (t is ContextMenu)
                        {
                            contextMenu = t as ContextMenu;
                            break;
                        }
                        t = LogicalTreeHelper.GetParent(t);
                    }
                }
                if (contextMenu == null)
                {
                    // Menu non connecté
                    return;
                }
                itemCollection = contextMenu.Items;
            }
            AdjustSeparatorVisibility(itemCollection, recursive);
        }

        internal static void AdjustSeparatorVisibility(MenuBase menu, bool recursive)
        {
            AdjustSeparatorVisibility(menu.Items, recursive);
        }

        /// <summary>
        /// Null-safe form of HasVisibleItems: a null menu gives false.
        /// </summary>
        public static bool DoesMenuHasSomethingToShow(ContextMenu contextMenu)
        {
            if (contextMenu != null)
            {
                return HasVisibleItems(contextMenu);
            }
            return false;
        }

        /// <summary>
        /// Enrichit le ContextMenu de l'élément passé en paramètre avec les menus d'orthographe, si nécéssaire
        /// </summary>
        internal static void EnrichContextMenuWithSpellingErrorSuggestionsIfNeeded(TextBoxBase textBoxBaseElement)
        {
            // Skips when spell checking is off or there is no menu to add to; otherwise it looks
            // up the error under the mouse or at the caret, and adds entries only if an error is
            // found.
            Requires.NotNull(textBoxBaseElement, "textBoxBaseElement");

            if (textBoxBaseElement.SpellCheck.IsEnabled == false)
            {
                return;
            }

            if (textBoxBaseElement.ContextMenu == null)
            {
                return;
            }

            SpellingError spellingError = GetTargetedSpellingError(textBoxBaseElement);

            if (spellingError != null)
            {
                EnrichContextMenuWithSpellingErrorSuggestions(textBoxBaseElement, spellingError);
            }
        }

        /// <summary>
        /// Enrichit le ContextMenu de l'élément passé en paramètre avec les menus d'orthographe
        /// </summary>
        private static void EnrichContextMenuWithSpellingErrorSuggestions(TextBoxBase textBoxBaseElement, SpellingError error)
        {
            // Builds one submenu action holding each suggestion as a bold item, then a separator
            // when there is at least one suggestion, then an Ignore All item, and inserts it at
            // the top of the menu. A separator goes between it and the existing items only when
            // the menu had items before the insert.
            Requires.NotNull(error, "error");
            Requires.NotNull(textBoxBaseElement, "textBoxBaseElement");

            Lanlavik.Windows.Input.Action spellCheckActionMenu = GetSpellCheckSuggestionsMenuAction();

            if (error.Suggestions.Any())
            {
                foreach (var suggestion in error.Suggestions)
                {
                    Lanlavik.Windows.Input.Action suggestionAction = GetSuggestionAction(suggestion);
                    spellCheckActionMenu.Items.Add(suggestionAction);
                }
                spellCheckActionMenu.Items.Add(new Lanlavik.Windows.Input.Action() { IsSeparator = true, Name = "xMenusSeparator" });
            }

            spellCheckActionMenu.Items.Add(GetSpellCheckIgnoreAllAction());

            textBoxBaseElement.ContextMenu.Items.Insert(0, spellCheckActionMenu);

            if (textBoxBaseElement.ContextMenu.Items.Count > 1)
            {
                textBoxBaseElement.ContextMenu.Items.Insert(1, new Lanlavik.Windows.Input.Action() { IsSeparator = true, Name = "xMenusSeparator" });
            }
        }

        /// <summary>
        /// Returns a new parent action on each call, so each enrichment gets its own submenu.
        /// </summary>
        private static Lanlavik.Windows.Input.Action GetSpellCheckSuggestionsMenuAction()
        {
            return new Lanlavik.Windows.Input.Action()
            {
                Header = FrameworkResources.Instance.GetString("SpellCheck.OrthographMenuHeader"),
                Uid = "xSpellCheckOrthographeMenu"
            };
        }

        /// <summary>
        /// Uses WPF's IgnoreSpellingError editing command, which acts on the text box the command
        /// is routed to.
        /// </summary>
        private static Lanlavik.Windows.Input.Action GetSpellCheckIgnoreAllAction()
        {
            return new Lanlavik.Windows.Input.Action()
            {
                Header = FrameworkResources.Instance.GetString("SpellCheck.IgnoreAll"),
                Uid = "xSpellCheckIgnoreAllAction",
                Command = EditingCommands.IgnoreSpellingError
            };
        }

        /// <summary>
        /// The suggestion text is both the header and the CommandParameter of CorrectSpellingError,
        /// which replaces the misspelled word with that text.
        /// </summary>
        private static Lanlavik.Windows.Input.Action GetSuggestionAction(string suggestion)
        {
            Lanlavik.Windows.Input.Action res = new Lanlavik.Windows.Input.Action();
            res.Header = suggestion;
            res.IsBold = true;
            res.Command = EditingCommands.CorrectSpellingError;
            res.CommandParameter = suggestion;

            return res;
        }

        /// <summary>
        /// Retourne le SpellingError présent 
        /// </summary>
        private static SpellingError GetTargetedSpellingError(TextBoxBase textBoxBaseElement)
        {
            // Looks at the mouse position first. For a TextBox, GetCharacterIndexFromPoint with
            // snapToText false returns -1 when the point is off the text, and the caret index is
            // used instead. A RichTextBox gets a null TextPointer in that case and falls back to
            // CaretPosition. Other TextBoxBase types give null, as does a position that has no
            // spelling error.
            Requires.NotNull(textBoxBaseElement, "textBoxBaseElement");

            SpellingError res = null;

            Point position = System.Windows.Input.Mouse.GetPosition(textBoxBaseElement);

            TextBox textBoxElement = textBoxBaseElement as TextBox;

            if(textBoxElement != null)
            {
                int characterIndexFromPoint = textBoxElement.GetCharacterIndexFromPoint(position, false);

                if (characterIndexFromPoint != -1)
                {                    
                    res = textBoxElement.GetSpellingError(characterIndexFromPoint);
                }
                else
                {
                    res = textBoxElement.GetSpellingError(textBoxElement.CaretIndex);
                }
            }
            else
            {
                RichTextBox richTextBoxElement = textBoxBaseElement as RichTextBox;

                if(richTextBoxElement != null)
                {
                    TextPointer pointer = richTextBoxElement.GetPositionFromPoint(position, false);

                    if (pointer != null)
                    {
                        res = richTextBoxElement.GetSpellingError(pointer);
                    }
                    else
                    {
                        res = richTextBoxElement.GetSpellingError(richTextBoxElement.CaretPosition);
                    }
                }
            }

            return res;
        }

        #endregion
    }
}
