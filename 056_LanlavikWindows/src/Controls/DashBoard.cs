/*
 * Shows dashboard messages in an ItemsControl whose template supplies a message ListBox and a
 * current-message part. Item changes, whether from Items or from a new ItemsSource, feed one
 * coalesced dispatcher update that sets the read-only HasMessage flag. Both Loaded and that update
 * try to hook the WebBrowser and header icon inside the current-message content, and a flag stops
 * them from hooking twice. Unloaded detaches those handlers and the ListBox handler. Links clicked
 * in the browser open in the default browser, and the header icon opens its context menu on a left
 * click.
 */
namespace Lanlavik.Windows.Controls
{
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Media;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Navigation;
    using System.Windows.Threading;

    /// <summary>
    /// Composant ContentControl réservé à l'affichage des DashBoard (Tile).
    /// </summary>
    public class DashBoard : ItemsControl
    {
        #region DepedencyProperty

        /// <summary>
        /// DependencyProperty de la propriété HasMessage.
        /// </summary>
        public static readonly DependencyProperty HasMessageProperty;

        /// <summary>
        /// DependencyProperty de la propriété PlaceHolderItemsSource.
        /// </summary>
        public static readonly DependencyProperty PlaceHolderItemsSourceProperty;

        #endregion

        #region Constructors

        /// <summary>
        /// The placeholder object must exist before PlaceHolderItemsSource is registered, because
        /// that property's default value is a one-element list holding it. Being a metadata
        /// default, that list is shared by every DashBoard that never sets the property.
        /// </summary>
        static DashBoard()
        {
            MessaListItemPlaceholder = new object();

            HasMessageProperty = DependencyProperty.Register("HasMessage", typeof(bool), typeof(DashBoard), new UIPropertyMetadata(false));
            PlaceHolderItemsSourceProperty = DependencyProperty.Register("PlaceHolderItemsSource", typeof(IEnumerable), typeof(DashBoard), new UIPropertyMetadata(new List<object>() { MessaListItemPlaceholder }));

            // Makes the control look up its template from a style keyed by DashBoard rather than
            // by ItemsControl.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DashBoard), new FrameworkPropertyMetadata(typeof(DashBoard)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DashBoard"/> class.
        /// </summary>
        public DashBoard()
        {
            // Template parts are looked up only after Loaded, because attaching to the
            // current-message content requires IsLoaded to be true.
            this.Loaded += new System.Windows.RoutedEventHandler(DashBoard_Loaded);
            this.Unloaded += new System.Windows.RoutedEventHandler(DashBoard_Unloaded);
            ((INotifyCollectionChanged)this.Items).CollectionChanged += new NotifyCollectionChangedEventHandler(DashBoard_Items_CollectionChanged);
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource"/> property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource"/> property.</param>
        /// <param name="newValue">New value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource"/> property.</param>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            // Recomputes HasMessage after the base has switched Items to the new source; the work
            // itself is deferred by UpdateHasMessagePropertyValue.
            this.UpdateHasMessagePropertyValue();
        }
        #endregion

        public bool HasMessage
        {
            get { return (bool)this.GetValue(HasMessageProperty); }
            // The class itself sets this only inside the deferred update, from whether Items is
            // empty.
            private set { this.SetValue(HasMessageProperty, value); }
        }

        public IEnumerable PlaceHolderItemsSource
        {
            get { return (IEnumerable)this.GetValue(PlaceHolderItemsSourceProperty); }
            private set { this.SetValue(PlaceHolderItemsSourceProperty, value); }
        }


        #region Private methods


        /// <summary>
        /// True once the attach step has run, even partially, and false after detach. It keeps the
        /// browser and icon from being hooked twice when both Loaded and a deferred update call
        /// attach.
        /// </summary>
        private bool IsDahBoardWithMessageComponentsAttached = false;

        private void DashBoard_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The ListBox is found by name in the applied template; if no part named MessageList
            // exists, no mouse handling is hooked.
            this.MessageList = this.GetTemplateChild(MessagesListComponentName) as ListBox;
            if (MessageList != null)
            {
                this.MessageList.PreviewMouseDown += new MouseButtonEventHandler(this.MessagesList_PreviewMouseDown);
            }
            this.AttachDashBoardComponentsFromDashBoardImageryWithMessage();
        }

        private void DashBoard_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.MessageList != null)
            {
                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                this.MessageList.PreviewMouseDown -= new MouseButtonEventHandler(this.MessagesList_PreviewMouseDown);
                this.MessageList = null;
            }
            // Clearing the flag here lets the next Loaded attach again to whatever the template
            // then holds.
            this.DetachDashBoardComponentsFromDashBoardImageryWithMessage();
        }

        private void DashBoard_Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.UpdateHasMessagePropertyValue();
        }

        private void MessagesList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Handled || !this.HasMessage)
            {
                return;
            }

            FrameworkElement current = e.OriginalSource as FrameworkElement;
            // Walks up from the clicked visual to its ListBoxItem; clicks outside any item are
            // ignored.
            ListBoxItem messageListItem = ExtendedVisualTreeHelper.GetParentByType(typeof(ListBoxItem), current) as ListBoxItem;
            if (messageListItem == null)
            {
                return;
            }

            Grid messageListItemContentContainerGrid = ExtendedVisualTreeHelper.GetChildByName<Grid>(messageListItem, MessageListItemContentContainerComponentName);
            Image messageEnveloppe = ExtendedVisualTreeHelper.GetChildByName<Image>(messageListItem, MessageEnveloppeComponentName);
            StackPanel messageTitleAndDateContainer = ExtendedVisualTreeHelper.GetChildByName<StackPanel>(messageListItem, MessageTitleAndDateContainerComponentName);
            Button messageTrashAButton = ExtendedVisualTreeHelper.GetChildByName<Button>(messageListItem, MessagesListItemTrashComponentName);
            // All four named parts must exist in the item's template, otherwise the click is not
            // treated as a message click. Only the grid is used afterwards.
            if (messageListItemContentContainerGrid == null || messageEnveloppe == null || messageTitleAndDateContainer == null || messageTrashAButton == null)
            {
                return;
            }

            // Un Lanlavik.Windows.Framework.UI.DashBoardMessage TrashItem a été selectionné
            if (e.ChangedButton == MouseButton.Right)
            {
                // A right-button press arms a one-shot handler on the item's content grid, so the
                // MouseRightButtonDown that follows on that grid is marked handled.
                messageListItemContentContainerGrid.MouseRightButtonDown += new MouseButtonEventHandler(this.MessageListItemContentContainerGrid_MouseRightButtonDown);
            }
        }

        private void MessageListItemContentContainerGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Grid messageListItemContentContainerGrid = (Grid)sender;
            // Unsubscribing here means each arming by PreviewMouseDown handles exactly one
            // right-button press.
            messageListItemContentContainerGrid.MouseRightButtonDown -= new MouseButtonEventHandler(this.MessageListItemContentContainerGrid_MouseRightButtonDown);
        }

        private static void WebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e != null && e.Uri != null)
            {
                // The embedded browser stays on its current content and the target Uri goes to the
                // system default browser instead; navigations without a Uri are not cancelled.
                e.Cancel = true;
                BrowserLauncher.OpenUriWithDefaultBrowser(e.Uri);
            }
        }

        private static void MessageHeaderContextMenuIcone_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            FrameworkElement fwkElt = sender as FrameworkElement;
            if (fwkElt != null && fwkElt.ContextMenu != null)
            {
                // On a left-button release, the menu receives the icon's DataContext before
                // opening so its bindings resolve against the same message; with no DataContext
                // nothing opens.
                if (e.ChangedButton == MouseButton.Left && e.LeftButton == MouseButtonState.Released)
                {
                    if (fwkElt.DataContext != null)
                    {
                        fwkElt.ContextMenu.DataContext = fwkElt.DataContext;
                        fwkElt.ContextMenu.IsOpen = true;
                        e.Handled = true;
                    }
                }
                else if (e.ChangedButton == MouseButton.Right && e.RightButton == MouseButtonState.Released)
                {
                    // A right-button release is only marked handled and opens nothing here.
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region Template Private Animation and Part declarations
        
        /// <summary>
        /// MessageList names a part of the DashBoard template; the next four names are searched for
        /// inside each ListBoxItem.
        /// </summary>
        private const string MessagesListComponentName = "MessageList";

        private const string MessageListItemContentContainerComponentName = "MessageListItemContentContainerGrid";
        private const string MessageEnveloppeComponentName = "MessageIcon";
        private const string MessageTitleAndDateContainerComponentName = "MessageTitleAndDateContainer";
        private const string MessagesListItemTrashComponentName = "MessageTrashButton";

        /// <summary>
        /// The current-message part, and below it the two names searched for inside that part's
        /// Content.
        /// </summary>
        private const string CurrentMessagePartContainerComponentName = "PART_Message";

        private const string MessageWebBrowerComponentName = "MessageContent";
        private const string MessageHeaderContextMenuIconComponentName = "MessageHeaderContextMenuIcon";

        #endregion
        #region Private Fields
        private static readonly object MessaListItemPlaceholder;
        /// <summary>
        /// The pending deferred HasMessage update, if any; it is set back to null when it runs or
        /// is aborted.
        /// </summary>
        private System.Windows.Threading.DispatcherOperation HasMessagePropertyUpdateDispatcherOperation = null;
        #endregion


        #region Private Propeties not exposed because usefull for template
        private ListBox MessageList { get; set; } //Not DependencyProperty
        #endregion

        #region Dashboard with message context

        private Image MessageHeaderContextMenuIcone { get; set; } //Not DependencyProperty


        private WebBrowser MessageWebBrower { get; set; }

        private void UpdateHasMessagePropertyValue()
        {
            // The field is per instance, so only this DashBoard's pending update is aborted by a
            // newer request.
            if (HasMessagePropertyUpdateDispatcherOperation != null)
            {
                // For example, three CollectionChanged events in one burst each queue an
                // operation, but the first two are aborted here and only the last updates
                // HasMessage.
                HasMessagePropertyUpdateDispatcherOperation.Abort();
                HasMessagePropertyUpdateDispatcherOperation = null;
            }

            // Queued at DataBind priority on the calling thread's dispatcher, so the item count is
            // read after the caller returns rather than in the middle of a change.
            HasMessagePropertyUpdateDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                if (this.Items == null || this.Items.IsEmpty)
                {
                    // An empty list sets HasMessage to false but leaves any attached browser and
                    // icon handlers in place; they are removed only on Unloaded.
                    HasMessage = false;
                }
                else
                {
                    HasMessage = true;
                    if (!IsDahBoardWithMessageComponentsAttached)
                    {
                        // Covers items that arrive after Loaded, when the attach made at Loaded
                        // returned early because HasMessage was still false.
                        AttachDashBoardComponentsFromDashBoardImageryWithMessage();
                    }
                }
                HasMessagePropertyUpdateDispatcherOperation = null;
            }), DispatcherPriority.DataBind);
        }

        private void AttachDashBoardComponentsFromDashBoardImageryWithMessage()
        {
            // Needs items, a loaded control and no earlier attach; if any condition fails, it
            // returns without touching the flag.
            if (IsDahBoardWithMessageComponentsAttached || !HasMessage || !IsLoaded)
            {
                return; //Already done or parttial
            }

            try
            {
                
                ContentControl currentMessage = this.GetTemplateChild(CurrentMessagePartContainerComponentName) as ContentControl;

                // The browser and icon are searched for inside the Content of PART_Message, which
                // is cast to DependencyObject for the visual-tree search.
                if (currentMessage != null && currentMessage.Content != null)
                {
                    this.MessageWebBrower = ExtendedVisualTreeHelper.GetChildByName<WebBrowser>((DependencyObject)currentMessage.Content, MessageWebBrowerComponentName);
                    if (MessageWebBrower != null)
                    {
                        MessageWebBrower.Navigating += new NavigatingCancelEventHandler(WebBrowser_Navigating);
                    }
                    this.MessageHeaderContextMenuIcone = ExtendedVisualTreeHelper.GetChildByName<Image>((DependencyObject)currentMessage.Content, MessageHeaderContextMenuIconComponentName);
                    if (MessageHeaderContextMenuIcone != null)
                    {
                        MessageHeaderContextMenuIcone.MouseUp += new MouseButtonEventHandler(MessageHeaderContextMenuIcone_MouseUp);
                    }
                }
            }
            finally
            {
                // Set in finally, so a partial or failed lookup still counts as attached and is
                // not retried until detach resets the flag.
                IsDahBoardWithMessageComponentsAttached = true;
            }
        }

        private void DetachDashBoardComponentsFromDashBoardImageryWithMessage()
        {
            if (!IsDahBoardWithMessageComponentsAttached)
            {
                return; //Already done or partial
            }

            try
            {
                if (MessageWebBrower != null)
                {
                    MessageWebBrower.Navigating -= new NavigatingCancelEventHandler(WebBrowser_Navigating);
                    MessageWebBrower = null;
                }
                if (MessageHeaderContextMenuIcone != null)
                {
                    MessageHeaderContextMenuIcone.MouseUp -= new MouseButtonEventHandler(MessageHeaderContextMenuIcone_MouseUp);
                    MessageHeaderContextMenuIcone = null;
                }
            }
            finally
            {
                // Cleared in finally so that a later Loaded or update can attach again.
                IsDahBoardWithMessageComponentsAttached = false;
            }
        }
        #endregion
    }

}
