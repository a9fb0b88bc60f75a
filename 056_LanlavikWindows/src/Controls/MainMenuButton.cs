/*
 * Implements a toggle button that opens a popup menu holding an ActionControl tree of actions.
 * OnApplyTemplate finds the optional template parts and hooks their events. After that, a click
 * copies IsChecked into the popup's IsOpen, while the images, the close command and clicks on leaf
 * tree items set IsChecked back to false. Each time the popup opens, the button takes keyboard
 * focus, the ActionControl's search text is cleared and the generated tree nodes are collapsed; on
 * close the button stops being focusable. HasItems mirrors the content's HasItems through a
 * one-way binding, and a null Icon is replaced by a theme drawing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    public class MainMenuButton : ToggleButton
    {
        #region Constructors

        static MainMenuButton()
        {
            // Points the default style lookup at this type, so the theme style keyed by
            // MainMenuButton supplies the template, including the PART_ elements that
            // OnApplyTemplate looks for.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MainMenuButton), new FrameworkPropertyMetadata(typeof(MainMenuButton)));
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set only in OnApplyTemplate; it stays null when the template has no PART_Popup, and then
        /// OnClick leaves the popup alone.
        /// </summary>
        private Popup _popup = null;

        /// <summary>
        /// Theme resource key tried by IconPropertyCoerce when Icon is null.
        /// </summary>
        private const string _defaultIconName = "IconeLancementOutils";

        #endregion

        #region Overrides

        /// <summary>
        /// called when checked.
        /// </summary>
        protected override void OnClick()
        {
            // The base toggle runs first, so IsChecked already holds the new state when it is
            // copied to the popup.
            base.OnClick();
            if (this._popup != null)
            {
                this._popup.IsOpen = this.IsChecked.Value;
            }
        }

        ///<summary>
        /// Invoked when the <see cref="M:System.Windows.FrameworkElement.ApplyTemplate(System.Windows.FrameworkElement)"/> method is called.
        ///</summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //get popup and hook its parts
            Border border = null;
            Image image = null;
            // Every part is optional: a missing or wrongly typed part gives null from the as-cast
            // and is skipped, and without the popup no part is hooked at all.
            this._popup = this.Template.FindName("PART_Popup", this) as Popup;
            if (this._popup != null)
            {
                border = this.Template.FindName("PART_PopupBorder", this) as Border;
                if (border != null)
                {
                    // Marking mouse-downs on the border as handled stops them from bubbling on to
                    // ancestors as unhandled events.
                    border.MouseDown += new MouseButtonEventHandler(this.border_MouseDown);
                }

                image = this.Template.FindName("PART_PopupImage", this) as Image;
                if (image != null)
                {
                    // All three images share image_MouseDown, so pressing any of them unchecks the
                    // button.
                    image.MouseDown += new MouseButtonEventHandler(this.image_MouseDown);
                }

                image = this.Template.FindName("PART_PopupBackgroundImage", this) as Image;
                if (image != null)
                {
                    image.MouseDown += new MouseButtonEventHandler(this.image_MouseDown);
                }

                image = this.Template.FindName("PART_PopupApplicationImage", this) as Image;
                if (image != null)
                {
                    image.MouseDown += new MouseButtonEventHandler(this.image_MouseDown);
                }

                // Opened and Closed keep focusability in step with the popup, and the preview
                // handlers see clicks before the tree items inside do.
                this._popup.Opened += new EventHandler(this._popup_Opened);
                this._popup.Closed += new EventHandler(this._popup_Closed);
                this._popup.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(_popup_PreviewMouseLeftButtonUp);
                this._popup.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(_popup_PreviewMouseLeftButtonDown);
            }
        }

        private void _popup_Closed(object sender, EventArgs e)
        {
            // Undoes the Focusable = true set in _popup_Opened, so the button cannot take keyboard
            // focus while the popup is closed.
            this.Focusable = false;
        }

        private void _popup_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject originalSource = e.OriginalSource as DependencyObject;
            if (originalSource != null)
            {
                // Only a release on a leaf item, one with no children, unchecks the button;
                // releases on branch items leave the menu checked.
                TreeViewItem item = ExtendedVisualTreeHelper.GetParentByType(typeof(TreeViewItem), originalSource) as TreeViewItem;
                if (item != null && item.HasItems == false)
                {
                    this.IsChecked = false;
                }
            }
        }
        
        private void _popup_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject originalSource = e.OriginalSource as DependencyObject;
            if (originalSource != null)
            {
                TreeViewItem item = ExtendedVisualTreeHelper.GetParentByType(typeof(TreeViewItem), originalSource) as TreeViewItem;
                if (item != null && item.HasItems == false)
                {
                    // Applies the same leaf test as the mouse-up handler, but on press, so the
                    // highlight tooltip is closed before the release unchecks the button.
                    TreeviewHighlightTooltip.CloseToolTip();
                }
            }
        }

        private void _popup_Opened(object sender, EventArgs e)
        {
            //init popup
            ActionControl actionControl = this.FindName("MainMenuActionControl") as ActionControl;

            // Focusable must be true before Focus is called, or the call would not move focus to
            // this button.
            this.Focusable = true;
            this.Focus();

            if (actionControl != null)
            {
                // Clears any filter typed during the previous opening before the tree is
                // collapsed.
                actionControl.SearchText = String.Empty;

                TreeView treeView = actionControl.Template.FindName("PART_MainContainer", actionControl) as TreeView;
                if (treeView != null)
                {
                    this.CloseTreeNode(treeView);
                }
            }
        }
        
        /// <summary>
        /// Collapses every generated container under itemControl depth-first, recursing into nodes
        /// that have children. Each item must be an Action because the foreach casts every one.
        /// Items with no generated container get null from ContainerFromItem and are skipped along
        /// with their subtrees.
        /// </summary>
        private void CloseTreeNode(ItemsControl itemControl)
        {
            foreach (Lanlavik.Windows.Input.Action action in itemControl.Items)
            {
                TreeViewItem item = itemControl.ItemContainerGenerator.ContainerFromItem(action) as TreeViewItem;
                if (item != null)
                {
                    item.IsExpanded = false;
                    if (item.HasItems)
                    {
                        this.CloseTreeNode(item);
                    }
                }
            }
        }

        private void image_MouseDown(Object sender, MouseButtonEventArgs e)
        {
            // Only unchecks the button; within this class, IsOpen is assigned only in OnClick.
            this.IsChecked = false;
        }

        private void border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region ObjectModel

        #region ClosePopupCommand Command

        private DelegateCommand _closePopupCommand;

        /// <summary>
        /// command for closing the popup
        /// </summary>
        public DelegateCommand ClosePopupCommand
        {
            get
            {
                if (this._closePopupCommand == null)
                {
                    // Built once on first access and then reused, so every binding to
                    // ClosePopupCommand gets the same instance.
                    this._closePopupCommand = new DelegateCommand("ClosePopupCommand", typeof(MainMenuButton), this.ClosePopupCommand_Execute);
                }
                return this._closePopupCommand;
            }
        }

        private void ClosePopupCommand_Execute(Object parameter)
        {
            this.IsChecked = false;
        }

        #endregion

        #region Properties

        #region Header Property

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(Object), typeof(MainMenuButton), new UIPropertyMetadata(null));
        public Object Header
        {
            get { return GetValue(MainMenuButton.HeaderProperty); }
            set { SetValue(MainMenuButton.HeaderProperty, value); }
        }

        #endregion

        #region Icon Property

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(MainMenuButton), new UIPropertyMetadata(null, null, IconPropertyCoerce));
        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(MainMenuButton.IconProperty); }
            set { SetValue(MainMenuButton.IconProperty, value); }
        }

        /// <summary>
        /// Replaces a null Icon with the theme resource named by _defaultIconName when that
        /// resource is a DrawingImage. If the resource is missing or of another type, null stays.
        /// Non-null values pass through unchanged.
        /// </summary>
        private static Object IconPropertyCoerce(DependencyObject o, object value)
        {
            if (value == null)
            {
                ImageSource source = ThemeHelper.FindResource(_defaultIconName) as DrawingImage;
                if (source != null)
                {
                    return source;
                }
            }
            return value;
        }

        #endregion

        #region HasItems Property

        public static readonly DependencyProperty HasItemsProperty = DependencyProperty.Register("HasItems", typeof(bool), typeof(MainMenuButton), new UIPropertyMetadata(false));
        /// <summary>
        /// The value comes from the one-way binding created in OnContentChanged.
        /// </summary>
        public bool HasItems
        {
            get { return (bool)GetValue(MainMenuButton.HasItemsProperty); }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Invoked when the content for the ContentPresenter changes.
        /// </summary>
        /// <param name="oldContent">The old content.</param>
        /// <param name="newContent">The new content.</param>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            // bind HasItems to ActionControl.HasItems
            ActionControl action = newContent as ActionControl;
            // Only an ActionControl as new content gets the binding; any other content leaves
            // HasItems as it was.
            if (action != null)
            {
                // specific bindings
                Binding binding = new Binding("HasItems");
                binding.Source = action;
                // OneWay because the value only flows from the ActionControl to this button.
                binding.Mode = BindingMode.OneWay;
                this.SetBinding(MainMenuButton.HasItemsProperty, binding);
            }
        }
    }
}
