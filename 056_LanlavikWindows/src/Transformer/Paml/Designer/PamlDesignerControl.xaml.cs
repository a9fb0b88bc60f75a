/*
 * Hosts the editor for a PAML element tree, with a tree view of element views, a property grid for
 * the selected element's attributes, and a separate preview window built from the model. The
 * control expects its DataContext to be a PamlDesignerModule, and most commands read or change
 * that module's CurrentElement. Controls generated in the preview carry a PamlPath value.
 * Selecting a tree node queues a deferred highlight of the preview controls with the same path.
 * Holding Ctrl+Alt over the preview goes the other way, parsing that path to select the tree
 * element. Choosing data values, actions and list ids, and filtering nodes and attributes, is
 * handed to the host through events whose argument objects it fills in.
 */
using Lanlavik.Data;
using Lanlavik.Transformer.Paml;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Lanlavik.Windows;
using Microsoft.Win32;


namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Control to manage a <see cref="PamlFile"/>.
    /// </summary>
    public partial class PamlDesignerControl : UIControl, IDisposable
    {

        #region Fields

        /// <summary>
        /// Set once the first Dispose call has run, so later calls return at once and the preview
        /// form is disposed only once.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Backing value for DebugMode; DebugModeCommand flips it and pushes it to an open preview
        /// form.
        /// </summary>
        private bool _debugMode = false;
        /// <summary>
        /// Preview controls that currently carry the orange highlight adorner; kept so the next
        /// highlight pass can remove them first, and null when nothing is highlighted.
        /// </summary>
        private List<DependencyObject> _highlightedControls = null;

        #endregion


        #region Constructor

        /// <summary>
        /// Runs once per type, before the first instance is created, so the toolkit's license key
        /// is set before any property grid in the markup is built.
        /// </summary>
        static PamlDesignerControl()
        {
            // The key is a fixed literal assigned to the toolkit's static licenser.
            Xceed.Wpf.Toolkit.Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY";
        }

        public PamlDesignerControl()
        {
            // Builds the named parts from the markup (tree view, property grid) that the handlers
            // below reference.
            InitializeComponent();

            // The tree's descriptors depend on the model type, so they are rebuilt whenever the
            // DataContext changes.
            this.DataContextChanged += FrameworkElement_DataContextChanged;
            // Loaded and Unloaded pair up to attach and detach the application-wide input hook,
            // and Unloaded also closes the preview.
            this.Loaded += FrameworkElement_Loaded;
            this.Unloaded += FrameworkElement_Unloaded;
        }

        #endregion


        #region Disposable Method

        /// <summary>
        /// Disposes the current object
        /// </summary>
        public void Dispose()
        {
            // Runs the disposal logic, then drops finalization; with no finalizer shown, the
            // suppress call has nothing further to skip.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        /// <param name="disposing">
        /// true or false
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Guard against repeated calls; the disposing flag is not consulted, so both paths
            // release the preview form.
            if (this._disposed)
                return;
            // The preview form is the only owned resource released here; it may be null if no
            // preview was ever opened.
            if (_previewForm != null)
                _previewForm.Dispose();
            _disposed = true;
        }

        #endregion


        #region FrameworkElement methods

        /// <summary>
        /// Event to do something when the FrameworkElement has been unloaded
        /// </summary>
        /// <param name="sender">
        /// Control sending the event.
        /// </param>
        /// <param name="args">
        /// If required, information about the event.
        /// </param>
        private void FrameworkElement_Unloaded(object sender, RoutedEventArgs e)
        {
            // A preview left open would outlive the designer once it leaves the visual tree, so a
            // visible one is closed here.
            if (_previewForm != null && _previewForm.IsVisible)
                _previewForm.Close();

            // InputManager.Current is shared by the whole application, so the hook must be removed
            // or it keeps running after the designer is gone; Loaded adds it again if the control
            // returns.
            InputManager.Current.PreProcessInput -= HandlePreProcessInput;
        }

        /// <summary>
        /// Event to do something when the FrameworkElement has been loaded
        /// </summary>
        /// <param name="sender">
        /// Control sending the event.
        /// </param>
        /// <param name="args">
        /// If required, information about the event.
        /// </param>
        private void FrameworkElement_Loaded(object sender, RoutedEventArgs e)
        {
            InputManager.Current.PreProcessInput += HandlePreProcessInput;
        }

        /// <summary>
        /// Event to do something when the DataContext of the FrameworkElement changed
        /// </summary>
        /// <param name="sender">
        /// Control sending the event.
        /// </param>
        /// <param name="args">
        /// If required, information about the event.
        /// </param>
        private void FrameworkElement_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, leaves the current descriptors untouched.
            var model = this.DataContext as PamlDesignerModule;
            if (model == null)
                return;
            // Cleared first so that switching models does not stack duplicate descriptors for the
            // same type.
            this.xPamlDesignerElementsTreeview.Descriptors.Clear();
            // One descriptor is added for each registered adapter type that implements
            // IElementBaseView; other registered types get no tree template.
            foreach (var currentType in PamlDesignerModule.AdapterPairTypesToRegister.Values)
            {
                if (typeof(IElementBaseView).IsAssignableFrom(currentType))
                {
                    // Each binding names a property on the element view, such as Label for the
                    // header, VisualChildren for the child nodes and IsExpanded for the open
                    // state.
                    var treeViewDescriptor = new ExtendedTreeViewDescriptor()
                    {
                        DescriptorType = currentType,
                        HeaderBinding = new Binding("Label") { Mode = BindingMode.OneWay },
                        ToolTipBinding = new Binding("Documentation"),
                        ItemsSourceBinding = new Binding("VisualChildren"),
                        IconBinding = new Binding("Icon"),
                        ContextMenuBinding = new Binding("ContextMenu"),
                        AllowDropBinding = new Binding("AllowDrop"),
                        HeaderIsReadOnlyBinding = new Binding("HeaderIsReadOnly"),
                        IsExpandedBinding = new Binding("IsExpanded")
                    };
                    // Every descriptor shares the same two drop handlers, which enforce the parent
                    // and child rules.
                    treeViewDescriptor.PreviewDrop += new DragEventHandler(ExtendedTreeViewDescriptor_PreviewDrop);
                    treeViewDescriptor.Drop += new DragEventHandler(ExtendedTreeViewDescriptor_Drop);
                    this.xPamlDesignerElementsTreeview.Descriptors.Add(treeViewDescriptor);
                }
            }
        }

        #endregion


        #region Command

        #region ExpandAllCommand

        /// <summary>
        /// Created lazily on first access and reused afterwards; the other commands below follow
        /// the same pattern.
        /// </summary>
        private DelegateCommand _expandAllCommand;

        /// <summary>
        /// Gets the command to control element expanding
        /// </summary>
        public DelegateCommand ExpandAllCommand
        {
            get
            {
                if (_expandAllCommand == null)
                    _expandAllCommand = new DelegateCommand("ExpandAllCommand", typeof(PamlDesignerControl),ExpandAllCommand_Execute);
                return _expandAllCommand;
            }
        }

        /// <summary>
        /// Expands all path views.
        /// </summary>
        private void ExpandAllCommand_Execute(object parameter)
        {
            // ExpandAllNodes is only called when the tree has content.
            if (this.xPamlDesignerElementsTreeview.HasItems)
                this.xPamlDesignerElementsTreeview.ExpandAllNodes();
        }

        #endregion

        #region PreviewCommand

        /// <summary>
        /// The single preview window; it is reused while visible and replaced by a new one once it
        /// has been closed.
        /// </summary>
        private PamlDesignerPreviewForm _previewForm;

        private DelegateCommand _previewCommand;

        /// <summary>
        /// Gets the command to preview the paml path
        /// </summary>
        public DelegateCommand PreviewCommand
        {
            get
            {
                if (_previewCommand == null)
                    _previewCommand = new DelegateCommand("PreviewCommand", typeof(PamlDesignerControl),PreviewCommand_Execute);
                return _previewCommand;
            }
        }

        /// <summary>
        /// Previews the paml path.
        /// </summary>
        private void PreviewCommand_Execute(object parameter)
        {
            // Pushes any value still being typed in the focused editor into its source, so the
            // preview is built from the latest edits.
            BindingHelper.UpdateSourceFromFocusedElement();
            // Set before the model check, so it is set even when there is no module to preview.
            PamlHelper.HasPamlPath = true;

            var model = this.DataContext as PamlDesignerModule;
            if (model == null)
                return;

            // Marked before the preview is generated; HighlightControl and the Ctrl+Alt hover
            // lookup both do nothing while this flag is false.
            model.IsPreviewUpToDate = true;

            // The wait cursor covers the generation, and the finally block restores the normal
            // cursor even if UpdatePreview throws.
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                model.UpdatePreview();
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }

            // A new form is made when none exists or the previous one is no longer visible;
            // otherwise the existing one is only brought forward.
            if (_previewForm == null || !_previewForm.IsVisible)
            {
                // The form gets this control and the same module, so its DataContext is what the
                // hover hook later reads.
                _previewForm = new PamlDesignerPreviewForm(this);
                _previewForm.DataContext = this.DataContext;

                try
                {
                    _previewForm.Presenter = new UIBasicPresenter();
                    _previewForm.Show(DialogHostButton.OK);
                }
                catch (Exception ex)
                {
                    // Collects the inner exception messages only, innermost first, each indented
                    // and on its own line; for A wrapping B wrapping C the text becomes "  C\n
                    // B\n", and A's own message is not included.
                    string message = string.Empty;
                    while (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                        message = "  " + ex.Message + "\n" + message;
                        DialogBox.ShowCriticalError(FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.PreviewGenerationError") + message);
                    }

                    // The half-built form is closed and any failure while closing is ignored, so
                    // the original error is the one reported.
                    try
                    {
                        _previewForm.Close();
                    }
                    catch { }
                }
            }
            else
            {
                // Focus
                if (_previewForm != null && ExtendedVisualTreeHelper.GetParentByType(typeof(Window), _previewForm) is Window parentErrorWindow)
                {
                    // The window that contains the open preview is made topmost so it comes to the
                    // front.
                    parentErrorWindow.Topmost = true;
                }
            }
        }

        #endregion

        #region DeleteCommand

        private DelegateCommand _deleteCommand;

        /// <summary>
        /// Gets the command to delete a node
        /// </summary>
        public DelegateCommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                    _deleteCommand = new DelegateCommand("DeleteCommand",
                        typeof(PamlDesignerControl),
                        DeleteCommand_Execute, DeleteCommand_CanExecute);
                return _deleteCommand;
            }
        }

        /// <summary>
        /// Determines if the node could be deleted
        /// </summary>
        /// <returns></returns>
        private bool DeleteCommand_CanExecute(object parameter)
        {
            // Disabled without a module or selection; otherwise the element view's shared
            // DeleteElementCommand decides for the current element.
            var model = this.DataContext as PamlDesignerModule;
            if (model == null || model.CurrentElement == null) return false;

            return ElementBaseView<ElementBase>.DeleteElementCommand.CanExecute(model.CurrentElement);
        }

        /// <summary>
        /// Deletes a node
        /// </summary>
        /// <param name="parameter"></param>
        private void DeleteCommand_Execute(object parameter)
        {
            // Uses a direct cast, so a DataContext of another type throws here.
            var model = (PamlDesignerModule)this.DataContext;
            ElementBaseView<ElementBase>.DeleteElementCommand.Execute(model.CurrentElement);
        }

        #endregion

        #region CopyCommand

        private DelegateCommand _copyCommand;

        /// <summary>
        /// Gets the command to copy a node
        /// </summary>
        public DelegateCommand CopyCommand
        {
            get
            {
                if (_copyCommand == null)
                    _copyCommand = new DelegateCommand("CopyCommand", typeof(PamlDesignerControl), CopyCommand_Execute);
                return _copyCommand;
            }
        }

        /// <summary>
        /// Copies the node
        /// </summary>
        /// <param name="parameter"></param>
        private void CopyCommand_Execute(object parameter)
        {
            var model = this.DataContext as PamlDesignerModule;
            if (model == null)
                return;

            // Copy and Cut call the same Copy method on the current element and differ only in the
            // EditingAction passed.
            if (model.CurrentElement != null)
                model.CurrentElement.Copy(EditingAction.Copy);
        }

        #endregion

        #region PasteCommand

        private DelegateCommand _pasteCommand;

        /// <summary>
        /// Gets the command to paste a valid copied node
        /// </summary>
        public DelegateCommand PasteCommand
        {
            get
            {
                if (_pasteCommand == null)
                    _pasteCommand = new DelegateCommand("PasteCommand", typeof(PamlDesignerControl), PasteCommand_Execute);
                return _pasteCommand;
            }
        }

        /// <summary>
        /// Pastes a node
        /// </summary>
        /// <param name="parameter"></param>
        private void PasteCommand_Execute(object parameter)
        {
            var model = this.DataContext as PamlDesignerModule;
            if (model == null)
                return;
            // Pasting is done by the selected element itself through PasteIn; with no selection
            // nothing happens.
            if (model.CurrentElement != null)
                model.CurrentElement.PasteIn();
        }

        #endregion

        #region CutCommand

        private DelegateCommand _cutCommand;

        /// <summary>
        /// Gets the command to cut a node
        /// </summary>
        public DelegateCommand CutCommand
        {
            get
            {
                if (_cutCommand == null)
                    _cutCommand = new DelegateCommand("CutCommand", typeof(PamlDesignerControl), CutCommand_Execute);
                return _cutCommand;
            }
        }

        /// <summary>
        /// Cuts the selected node.
        /// </summary>
        /// <param name="parameter"></param>
        private void CutCommand_Execute(object parameter)
        {
            var model = this.DataContext as PamlDesignerModule;
            if (model == null)
                return;
            if (model.CurrentElement != null)
                model.CurrentElement.Copy(EditingAction.Cut);
        }

        #endregion

        #region DebugModeCommand

        private DelegateCommand _debugModeCommand;

        /// <summary>
        /// Whether the preview shows the generated PAML code (true) or the rendered form (false).
        /// </summary>
        public bool DebugMode
        {
            get
            {
                return _debugMode;
            }

            set
            {
                _debugMode = value;
            }
        }

        /// <summary>
        /// Gets the command to switch form the form view mode (form designer) to debug mode (PAML view)
        /// </summary>
        public DelegateCommand DebugModeCommand
        {
            get
            {
                if (_debugModeCommand == null)
                    _debugModeCommand = new DelegateCommand("DebugModeCommand", typeof(PamlDesignerControl), DebugModeCommand_Execute);
                return _debugModeCommand;
            }
        }

        /// <summary>
        /// Switches from the form view mode (form designer) to debug mode (PAML view)
        /// </summary>
        /// <param name="parameter"></param>
        private void DebugModeCommand_Execute(object parameter)
        {
            // Toggles the flag; an open preview gets both the dev-mode attached value and its
            // presenter switched between Code and Preview.
            DebugMode = !DebugMode;
            if (_previewForm != null)
            {
                _previewForm.SetValue(DevModeHelper.IsDevModeProperty, DebugMode);
                _previewForm.xXAMLPresenter.Mode = DebugMode ? PresentationMode.Code : PresentationMode.Preview;
            }
        }

        #endregion

        #region ShowControlCommand

        /// <summary>
        /// Depth-first search under element for the first control whose PamlPath equals pamlPath,
        /// ignoring case. On a match it returns every sibling under the same visual parent with
        /// that path, the match included, so all controls sharing a path are highlighted together.
        /// The first matching branch ends the search, and null means no match anywhere in the
        /// subtree.
        /// </summary>
        private List<DependencyObject> FindVisualObjectByPamlPath(
            DependencyObject element,
            string pamlPath)
        {
            // Control associated to the path ?

            string currentPath = element.GetValue(PamlHelper.PamlPathProperty) as string;
            if (currentPath != null && string.Equals(currentPath, pamlPath, StringComparison.OrdinalIgnoreCase))
            {
                // Highlights all.
                var result = new List<DependencyObject>();

                string currentPathChild = null;
                // The matching element's parent is scanned instead of the element alone, so
                // siblings with the same path are gathered as well.
                foreach (DependencyObject child in ExtendedVisualTreeHelper.GetChildren(VisualTreeHelper.GetParent(element)))
                {
                    currentPathChild = child.GetValue(PamlHelper.PamlPathProperty) as string;
                    if (string.Equals(currentPathChild, pamlPath, StringComparison.OrdinalIgnoreCase))
                    {
                        result.Add(child);
                    }
                }

                return result;
            }

            // No match here, so each child subtree is searched in order and the first non-null
            // result is returned.
            var children = ExtendedVisualTreeHelper.GetChildren(element);
            List<DependencyObject> finds = null;
            foreach (DependencyObject child in children)
            {
                finds = FindVisualObjectByPamlPath(child, pamlPath);
                if (finds != null)
                {
                    return finds;
                }
            }
            return null;
        }

        /// <summary>
        /// Backs ShowControlCommand, which re-runs the highlight for the current element on demand.
        /// </summary>
        private DelegateCommand _showControlCommand;

        /// <summary>
        /// Gets the command to scroll to the associated control of the selected element in the designer
        /// </summary>
        public DelegateCommand ShowControlCommand
        {
            get
            {
                if (_showControlCommand == null)
                    _showControlCommand = new DelegateCommand("ShowControlCommand", typeof(PamlDesignerControl), ShowControlCommand_Execute);
                return _showControlCommand;
            }
        }

        /// <summary>
        /// Scrolls to the associated control of the selected element in the designer
        /// </summary>
        /// <param name="parameter"></param>
        private void ShowControlCommand_Execute(object parameter)
        {
            // Uses a direct cast on the DataContext; with no current element there is nothing to
            // highlight.
            var element = ((PamlDesignerModule)this.DataContext).CurrentElement;
            if (element == null)
                return;

            // A queued highlight that has not run yet is aborted, so only the most recent request
            // is processed.
            if (_highlightControlDispatcherOperation != null)
                _highlightControlDispatcherOperation.Abort();

            // Queued at Loaded priority, below Render, so it runs after pending layout and
            // rendering of the preview; the field is cleared once it has run so a later abort does
            // not target a finished operation.
            _highlightControlDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, new System.Action(() =>
            {
                HighlightControl(element);
                _highlightControlDispatcherOperation = null;
            }));
        }

        /// <summary>
        /// Shared by ShowControlCommand and tree selection changes; holds the pending highlight or
        /// null.
        /// </summary>
        private DispatcherOperation _highlightControlDispatcherOperation;

        /// <summary>
        /// Removes the previous adorners first and then, only when the preview is up to date and
        /// the element is not a visual-only element, adorns every preview control whose path
        /// matches the element's PAML path.
        /// </summary>
        private void HighlightControl(IElementBaseView element)
        {
            var model = this.DataContext as PamlDesignerModule;
            if (model == null)
                return;

            if (element == null) return;
            if (_previewForm == null) return;
            // Old adorners are removed before the freshness check, so a stale preview is left with
            // no highlight at all.
            if (_highlightedControls != null)
            {
                foreach (var currentControl in _highlightedControls)
                {
                    ControlDecorationHelper.CleanResultByAdorner(currentControl);
                }
                _highlightedControls = null;
            }

            if (!model.IsPreviewUpToDate)
                return;

            // Element types whose ancestor base names include VisualElement are skipped and get no
            // highlight.
            if (TypeHelper.GetAncestorsBaseNames(element.GetType()).Contains("VisualElement"))
                return;

            string pamlPath = element.GetPamlPath();


            // The search starts at the preview's XAML presenter, so only controls inside the open
            // preview can match.
            var currentControls = FindVisualObjectByPamlPath(_previewForm.xXAMLPresenter, pamlPath);
            if (currentControls != null && currentControls.Any())
            {
                _highlightedControls = currentControls;
                foreach (var currentControl in currentControls)
                {
                    // Each matching control gets an orange adorner and is remembered for removal
                    // on the next pass.
                    ControlDecorationHelper.ShowResultByAdorner(currentControl, Colors.Orange);
                }
            }

        }
        #endregion

        #endregion

        #region Events

        #region DataValueNeeding

        /// <summary>
        /// Occurs when the path view is needing a data value.
        /// </summary>
        public event EventHandler<DataSelectionEventArgs> DataValueNeeding;

        /// <summary>
        /// Invokes the <see cref="DataValueNeeding"/> event.
        /// </summary>
        /// <param name="e"></param>
        internal void OnDataValueNeeding(DataSelectionEventArgs e)
        {
            // Raised synchronously, so a handler must fill in the argument object before
            // returning; with no subscriber it is left unchanged. The next two raisers work the
            // same way.
            if (DataValueNeeding != null)
                DataValueNeeding(this, e);
        }

        #endregion

        #region ActionValueNeeding

        /// <summary>
        /// Occurs when the path view is needing an action value.
        /// </summary>
        public event EventHandler<ActionSelectionEventArgs> ActionValueNeeding;

        /// <summary>
        /// Invokes the <see cref="ActionValueNeeding"/> event.
        /// </summary>
        /// <param name="e"></param>
        internal void OnActionValueNeeding(ActionSelectionEventArgs e)
        {
            if (ActionValueNeeding != null)
                ActionValueNeeding(this, e);
        }

        #endregion

        #region ListIdValueNeeding

        /// <summary>
        /// Occurs when the path view is needing a list id value.
        /// </summary>
        public event EventHandler<ListIdSelectionEventArgs> ListIdValueNeeding;

        /// <summary>
        /// Invokes the <see cref="ListIdValueNeeding"/> event.
        /// </summary>
        /// <param name="e"></param>
        internal void OnListIdValueNeeding(ListIdSelectionEventArgs e)
        {
            if (ListIdValueNeeding != null)
                ListIdValueNeeding(this, e);
        }

        #endregion

        #region FilterElementOrAttribute

        /// <summary>
        /// Occurs when the path view is needing some filter on elements and attributes.
        /// </summary>
        public event EventHandler<FilterElementOrAttributeEventArgs> FilterElementOrAttribute;

        /// <summary>
        /// Invokes the <see cref="FilterElementOrAttribute"/> event.
        /// </summary>
        /// <param name="e"></param>
        internal void RaiseFilterElementOrAttribute(object sender, FilterElementOrAttributeEventArgs args)
        {
            // Passes the caller's sender on, so a request forwarded from an element's context menu
            // still carries that element as sender.
            if (FilterElementOrAttribute != null)
                FilterElementOrAttribute(sender, args);
        }

        #endregion

        #endregion

        #region Properties Grid

        /// <summary>
        /// Hides attributes marked as not visible in the editor. Visible ones are offered to the
        /// host through FilterElementOrAttribute, with ShowNodeOrAttribute starting true, and are
        /// collapsed if a handler sets it to false. Items that are not attribute views skip both
        /// checks, and every item gets its description bound.
        /// </summary>
        private void xPropertyGrid_PreparePropertyItem(object sender, Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemEventArgs e)
        {
            var attributeItem = e.Item as IAttributeBaseView;
            if (attributeItem != null)
            {
                if (!attributeItem.IsVisibleInEditor)
                {
                    e.PropertyItem.Visibility = Visibility.Collapsed;
                }
                else
                {
                    var args = new FilterElementOrAttributeEventArgs();
                    // The filter receives the owning element's name and the attribute name, so the
                    // host can decide per element and attribute pair.
                    args.NodeName = (attributeItem.ParentView as IElementBaseView).Name;
                    args.AttributeName = attributeItem.Name;
                    args.ShowNodeOrAttribute = true;
                    RaiseFilterElementOrAttribute(this, args);
                    if (!args.ShowNodeOrAttribute)
                        e.PropertyItem.Visibility = Visibility.Collapsed;
                }
            }

            // Description in Help section of the Properties Grid
            Binding b = new Binding("Documentation");
            // The description is bound to the item's Documentation value, so the grid's help area
            // follows it if it changes.
            b.Source = e.Item;
            e.PropertyItem.SetBinding(PropertyItemBase.DescriptionProperty, b);
        }

        private void xPropertyGrid_ClearPropertyItem(object sender, Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemEventArgs e)
        {
        }

        private void xPropertyGrid_PropertyValueChanged(object sender, Xceed.Wpf.Toolkit.PropertyGrid.PropertyValueChangedEventArgs e)
        {

        }

        private void xPropertyGrid_SelectedObjectChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

        }

        /// <summary>
        /// Keeps HasPropertyGridFocus in step with the grid: the attribute view behind the old item
        /// is cleared and the one behind the new item is set.
        /// </summary>
        private void xPropertyGrid_SelectedPropertyItemChanged(object sender, RoutedPropertyChangedEventArgs<Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemBase> e)
        {
            if (e != null)
            {
                if (e.OldValue != null && e.OldValue.DataContext != null)
                {
                    if (e.OldValue.DataContext is IAttributeBaseView attributeView)
                    {
                        attributeView.HasPropertyGridFocus = false;
                    }
                }
                if (e.NewValue != null && e.NewValue.DataContext != null)
                {
                    if (e.NewValue.DataContext is IAttributeBaseView attributeView)
                    {
                        attributeView.HasPropertyGridFocus = true;
                    }
                }
            }
        }

        private void PropertyGridPropertyItemCustomContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var menu = sender as PropertyGridPropertyItemCustomContextMenu;
            // The menu receives a reference back to this control each time it opens, so its items
            // can reach the designer.
            menu.ParentPamlDesignerControl = this;
        }
        #endregion


        #region Drag & Drop

        #region Drag

        /// <summary>
        /// Event to do something when an element is previewed to drop on
        /// </summary>
        /// <param name="sender">
        /// Control sending the event.
        /// </param>
        /// <param name="args">
        /// If required, information about the event.
        /// </param>
        private void ExtendedTreeViewDescriptor_PreviewDrop(object sender, DragEventArgs e)
        {
            // Marked handled up front so that every early return below blocks the drop; it is
            // reset to false only when the move is allowed.
            e.Handled = true;

            var contentPresenter = e.Source as ContentPresenter;
            if (contentPresenter == null)
                return;
            var targetElement = contentPresenter.Content as IElementBaseView;
            if (targetElement == null)
                return;


            IElementBaseView draggedDropElement = null;
            // The drag data is a weak reference to the dragged element view; if its target is gone
            // or is not an element view, the drop is blocked.
            var data = e.Data.GetData(typeof(WeakReference)) as WeakReference;
            if (data != null)
            {
                if (data.Target is IElementBaseView other)
                    draggedDropElement = (IElementBaseView)data.Target;
            }

            if (draggedDropElement == null)
                return;

            // Avoid drag and drop on the same node.
            if (draggedDropElement.Id == targetElement.Id)
                return;

            // A target with no allowed child types rejects the drop outright, even when its parent
            // could take the element as a sibling.
            if (targetElement.AllowedChildrenAncestorsTypes == null || !targetElement.AllowedChildrenAncestorsTypes.Any())
                return;
            // The target's visual parent is used for the sibling case below.
            var targetElementParent = (IElementBaseView)targetElement.VisualParent;

            // Allowed if the element can go inside the target or next to it under the target's
            // parent; this matches the two cases applied in the Drop handler.
            if (targetElement.CanBeAParentOf(draggedDropElement.GetType())
                || targetElementParent.CanBeAParentOf(draggedDropElement.GetType()))
            {
                // Cancel the Preview event so that the ExtendedTreeView.PreviewDrop event will not be called
                e.Handled = false;
            }
            else
            {
                // Otherwise the user is told which element cannot be placed in which, using both
                // labels.
                DialogBox.Warning(string.Format(CultureInfo.InvariantCulture, FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CantAddElementIn"), draggedDropElement.Label, targetElement.Label));
            }
        }

        /// <summary>
        /// Event to do something when an element is just dropped
        /// </summary>
        /// <param name="sender">
        /// Control sending the event.
        /// </param>
        /// <param name="args">
        /// If required, information about the event.
        /// </param>
        private void ExtendedTreeViewDescriptor_Drop(object sender, DragEventArgs e)
        {
            // Performs the move that PreviewDrop allowed: the element goes inside the target when
            // the target accepts its type, otherwise it is placed after the target under the
            // target's parent.
            var contentPresenter = e.Source as ContentPresenter ;
            if (e.Source == null)
                return;
            var targetElement = contentPresenter.Content as IElementBaseView;
            if (targetElement == null) return;

            IElementBaseView draggedDropElement = null;
            // The dragged element is read back from the weak reference, the same way as in
            // PreviewDrop.
            var data = e.Data.GetData(typeof(WeakReference)) as WeakReference;
            if (data != null)
            {
                if (data.Target is IElementBaseView other)
                    draggedDropElement = (IElementBaseView)data.Target;
            }

            if (draggedDropElement == null) return;
            var targetElementParent = (IElementBaseView)targetElement.VisualParent;

            // Nesting wins over placing next to the target; MoveToNextIndex gets the parent id and
            // the target's OrderNum to position the element after it.
            if (targetElement.CanBeAParentOf(draggedDropElement.GetType()))
                draggedDropElement.MoveTo(targetElement.Id);
            else if (targetElementParent.CanBeAParentOf(draggedDropElement.GetType()))
                draggedDropElement.MoveToNextIndex(targetElement.ParentId, targetElement.OrderNum);
        }

        #endregion

        #region DragOver

        /// <summary>
        /// Service to navigate in the TreeView while we are dragging inside of it.
        /// </summary>
        private void xPamlDesignerElementsTreeview_DragOver(object sender, DragEventArgs e)
        {
            // Scrolls the tree during a drag while the pointer is near an edge. Within 60 pixels
            // of the top it scrolls up by 20, and within 60 pixels of the bottom it scrolls down
            // by 20; with an ActualHeight of 400 and a pointer Y of 350 (over 340) the offset
            // grows by 20. DragOver repeats while the pointer stays there, so scrolling continues.
            var treeView = sender as ExtendedTreeView;
            if (treeView == null)
                return;

            ScrollViewer scrollViewer = treeView.InternalScrollViewer;
            if (scrollViewer == null)
                return;

            double offsetBottomTop = 60;
            double mousePosition = e.GetPosition(treeView).Y;
            double treeViewScrollMultiplier = 20;

            if (mousePosition < offsetBottomTop)
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - treeViewScrollMultiplier);
            else if (mousePosition > treeView.ActualHeight - offsetBottomTop)
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + treeViewScrollMultiplier);
        }

        private void ExtendedButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Focus the designer tree, when a button is triggered at the level of the TreeView limits
            if (!(bool)e.NewValue && ((ExtendedRepeatButton)sender).IsFocused)
            {
                // A repeat button that loses IsEnabled while focused would leave keyboard focus on
                // a disabled control, so focus moves to the tree instead.
                UIFocusManager.SetFocus(this.xPamlDesignerElementsTreeview);
            }
        }

        #endregion

        #endregion

        #region Treeview

        #region SelectionChanged

        /// <summary>
        /// Event to do something when an element is selected
        /// </summary>
        /// <param name="sender">
        /// Control sending the event.
        /// </param>
        /// <param name="args">
        /// If required, information about the event.
        /// </param>
        private void xPamlDesignerElementsTreeview_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The context-menu filter subscription moves from the old selected element to the new
            // one, so only the selected element forwards filter requests.
            var oldValue = e.OldValue as IElementBaseView;
            if (oldValue != null)
            {
                oldValue.ContextMenuItemAdding -= ContextMenuItemAdding;
            }


            var currentElement = e.NewValue as IElementBaseView;
            if (currentElement != null)
            {
                currentElement.ContextMenuItemAdding += ContextMenuItemAdding;
            }

            // Same deferred highlight as ShowControlCommand, aborting any pending one first; a
            // null new selection still queues a pass, which then returns early.
            if (_highlightControlDispatcherOperation != null)
                _highlightControlDispatcherOperation.Abort();

            _highlightControlDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, new System.Action(() =>
            {
                HighlightControl(currentElement);
                _highlightControlDispatcherOperation = null;
            }));
        }

        private void ContextMenuItemAdding(object sender, FilterElementOrAttributeEventArgs e)
        {
            // Keeps the element that raised the request as the sender seen by the host.
            RaiseFilterElementOrAttribute(sender, e);
        }

        #endregion

        #region Preview to Treeview

        /// <summary>
        /// While CTRL+ALT is pressed, we intercept the mouse-overed element in the form designer to select the corresponding element in the treeview
        /// </summary>
        private static void HandlePreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            // Static and hooked application-wide, so it runs for every input event; the cheap
            // checks come first (element under the mouse, inside a preview form, Ctrl and Alt both
            // held).
            var test = Mouse.PrimaryDevice.DirectlyOver as Visual;
            if (test == null)
                return;

            var designerForm = ExtendedVisualTreeHelper.GetParentByType(typeof(PamlDesignerPreviewForm), test) as PamlDesignerPreviewForm;
            if (designerForm == null)
                return;

            ModifierKeys modifierKeys = InputManager.Current.PrimaryKeyboardDevice.Modifiers;
            // Both Control and Alt must be down; either one alone returns.
            if ((modifierKeys & ModifierKeys.Control) == 0 || (modifierKeys & ModifierKeys.Alt) == 0)
                return;

            // Climbs to the nearest control that has a PamlPath; reaching the XamlPresenter itself
            // means nothing on the way had a path.
            var xamlElement = GetFirstParentWithPamlPath(test) as FrameworkElement;
            if (xamlElement == null || xamlElement.GetType() == typeof(XamlPresenter))
            {
                return;
            }

            // The module comes from the preview form, whose DataContext PreviewCommand set to the
            // designer's module.
            var designerModule = designerForm.DataContext as PamlDesignerModule;
            if (designerModule == null)
                return;

            // Vérifier que l'IsPreviewUpToDate est à true, si c'est pas vrai, ne rien faire
            if (!designerModule.IsPreviewUpToDate)
                return;

            string itemPamlPath = (string)xamlElement.GetValue(PamlHelper.PamlPathProperty);

            //Form[2].Window[0].StackPanel[0].StackPanel[0].
            var itemPamlPathParts = itemPamlPath.Split(new[] { "[", "].[", "]" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // The walk starts at the first element named Form found under the root.
            var result = designerModule.RootElement.FindAll(ElementBase.ROOTELEMENTID, "Form").First();

            var elementFound = FindElementFromPamlPath((IElementBaseView)result, itemPamlPathParts);
            // Setting CurrentElement selects the found element in the designer; when nothing
            // matches the selection is left as it is.
            if (elementFound != null)
                designerModule.CurrentElement = elementFound;
        }

        /// <summary>
        /// Resolves the name_index part at position 1 against element's children of that name,
        /// ignoring case. The counter rises for each non-matching child, so StackPanel_1 over
        /// children StackPanel A and B skips A (0) and picks B (1). With two parts left the child
        /// is returned; otherwise the leading part is removed from the shared list in place and the
        /// search recurses into the child.
        /// </summary>
        private static IElementBaseView FindElementFromPamlPath(IElementBaseView element, IList<string> pamlPath)
        {
            // Text before the first underscore is the name, and text after the last underscore is
            // the index, compared as an invariant-culture string.
            var searchedName = pamlPath[1].Split('_').First();
            var searchedNameResult = pamlPath[1].Split('_').Last();

            var itemCount = 0;
            foreach (IElementBaseView child in element.VisualChildren.Where(currElement => string.Equals(((IElementBaseView)currElement).Name, searchedName, StringComparison.OrdinalIgnoreCase)))
            {
                if (string.Equals(itemCount.ToString(CultureInfo.InvariantCulture), searchedNameResult, StringComparison.OrdinalIgnoreCase))
                {
                    if (pamlPath.Count() == 2)
                        return child;

                    pamlPath.RemoveAt(0);
                    var finalResult = FindElementFromPamlPath(child, pamlPath);
                    if (finalResult != null) return finalResult;
                }
                else
                    itemCount++;
            }

            // Null when no child of that name has the requested position, or when the deeper
            // search failed.
            return null;
        }

        /// <summary>
        /// Walks up the visual parents until it finds an object with a non-empty PamlPath, reaches
        /// a XamlPresenter, or runs out of parents; in the last case it returns null.
        /// </summary>
        private static DependencyObject GetFirstParentWithPamlPath(DependencyObject child)
        {
            DependencyObject parentObject = child;
            while (parentObject != null && parentObject.GetType() != typeof(XamlPresenter) && string.IsNullOrEmpty((string)parentObject.GetValue(PamlHelper.PamlPathProperty)))
            {
                parentObject = VisualTreeHelper.GetParent(parentObject);
            }


            return parentObject;
        }

        #endregion

        #region Right click

        /// <summary>
        /// Right-clicking a node focuses the tree item under the pointer; in WPF a focused
        /// TreeViewItem becomes selected, so context actions apply to the node that was clicked.
        /// </summary>
        private void xPamlDesignerElementsTreeview_RightClick(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = VisualUpwardSearch(e.OriginalSource as DependencyObject);
            if (item != null)
            {
                item.Focus();
            }
        }

        /// <summary>
        /// Climbs the visual tree from the clicked element to the enclosing TreeViewItem, or null
        /// if there is none.
        /// </summary>
        static TreeViewItem VisualUpwardSearch(DependencyObject source)
        {
            while (source != null && !(source is TreeViewItem))
                source = VisualTreeHelper.GetParent(source);

            return source as TreeViewItem;
        }

        #endregion

        #endregion

        #region SelectDataValueCommand

        /// <summary>
        /// Backs SelectDataValueCommand, whose parameter is the attribute view being bound to a
        /// data value.
        /// </summary>
        private UIDelegateCommand _selectDataValueCommand;

        public UIDelegateCommand SelectDataValueCommand
        {
            get
            {
                if (_selectDataValueCommand == null)
                    _selectDataValueCommand = new UIDelegateCommand("SelectDataValueCommand", typeof(PamlDesignerControl), SelectDataValueCommand_Execute);
                return _selectDataValueCommand;
            }
        }

        /// <summary>
        /// Selects a data value
        /// </summary>
        /// <param name="parameter"></param>
        private void SelectDataValueCommand_Execute(object parameter)
        {
            // The same parameter is used as an attribute view (ValueId, IsBinded), as an editable
            // object (BeginEdit) and, further down, as an adapter (Entity).
            var treeView = parameter as IAttributeBaseView;
            var attribute = parameter as OwnedEditableObjectBase;
            var model = this.DataContext as PamlDesignerModule;
            var pamlRootElement = model.RootElement;

            ValueElement currentValue = null;

            // With a ValueId set, the Values group is searched for the child whose Id attribute
            // equals it, ignoring case; currentValue stays null when there is no id or no match.
            if (!string.IsNullOrEmpty(treeView.ValueId))
            {


                var valuesXmlRootElementGroup = (pamlRootElement.FindAll(ElementBase.ROOTELEMENTID, "Values").FirstOrDefault()) as IElementBaseView;
                if (valuesXmlRootElementGroup != null)
                {
                    foreach (ValueElementView visualChildView in valuesXmlRootElementGroup.VisualChildren)
                    {
                        StringAttribute valueXmlAttribute;
                        if (visualChildView.Entity != null && (valueXmlAttribute = visualChildView.Entity.GetAttributeByName("Id") as StringAttribute) != null)
                        {
                            if (string.Equals(valueXmlAttribute.Value, treeView.ValueId, StringComparison.OrdinalIgnoreCase))
                            {
                                currentValue = visualChildView.Entity;
                                break;
                            }
                        }
                    }
                }
            }

            // The host receives the current value and the attribute and answers by setting
            // NewDataValue or Cancel.
            var e = new DataSelectionEventArgs() { OldDataValue = currentValue, NewDataValue = null, SourceAttribute = ((EditableAdapterBase)parameter).Entity as AttributeBase };
            OnDataValueNeeding(e);

            if (e.Cancel)
                return;
            // A null answer means unbind: if bound, the attribute is put into edit, marked
            // unbound, and the root cleans up the value under the old ValueId, which itself is
            // kept.
            if (e.NewDataValue == null)
            {
                if (treeView.IsBinded)
                {
                    attribute.BeginEdit();
                    treeView.IsBinded = false;
                    pamlRootElement.CleanValue(treeView.ValueId);
                }
                return;
            }

            // An Id already used by an InputSettings child is refused, so one id does not name
            // both a value and an input setting.
            var idValue = ((StringAttribute)e.NewDataValue.GetAttributeByName("Id")).Value;
            if (HasVisualChild(pamlRootElement, "InputSettings", idValue))
            {
                DialogBox.ShowCriticalError(FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.IdAlreadyExistsAsInputSettingError"));
                return;
            }

            // Edit mode is opened before ValueId and IsBinded change, so both changes belong to
            // the same edit.
            attribute.BeginEdit();
            treeView.ValueId = idValue;
            treeView.IsBinded = true;
            IElementBaseView valuesPamlRootElementGroup;
            // The chosen value is added to the Values group only when no child there already has
            // its Id; the selected element is captured beforehand and re-selected after the
            // group's children are refreshed.
            if (!HasVisualChild(pamlRootElement, "Values", treeView.ValueId, out valuesPamlRootElementGroup))
            {
                var selectedItemToRestore = model.CurrentElement;
                var result = valuesPamlRootElementGroup.AddChild(e.NewDataValue);
                valuesPamlRootElementGroup.RefreshVisualChildren();
                selectedItemToRestore.SetCurrent();
            }
        }

        /// <summary>
        /// Convenience overload for callers that only need the yes or no answer, not the group.
        /// </summary>
        private static bool HasVisualChild(PamlElementView pamlElementView, string elementGroupName, string id)
        {
            IElementBaseView elementGroupView;
            return HasVisualChild(pamlElementView, elementGroupName, id, out elementGroupView);
        }

        /// <summary>
        /// Takes the first root-level group with the given name and checks each child's Id
        /// attribute against id, ignoring case. The group is returned through the out parameter
        /// even when the answer is false, so the caller can add the new child to it.
        /// </summary>
        private static bool HasVisualChild(PamlElementView pamlElementView, string elementGroupName, string id, out IElementBaseView elementGroupView)
        {
            elementGroupView = (pamlElementView.FindAll(ElementBase.ROOTELEMENTID, elementGroupName).FirstOrDefault()) as IElementBaseView;
            foreach (IElementBaseView visualChildView in elementGroupView.VisualChildren)
            {
                foreach (IAttributeBaseView attributeView in visualChildView.Attributes)
                {
                    if (string.Equals(attributeView.Name, "Id", StringComparison.OrdinalIgnoreCase))
                        if (string.Equals(((StringAttributeView)attributeView).Value, id, StringComparison.OrdinalIgnoreCase))
                            return true;
                }
            }

            return false;
        }

        #endregion

        #region SelectActionCommand

        private UIDelegateCommand _selectActionCommand;

        /// <summary>
        /// Enabled only for attributes named Action; SelectActionCommand_CanExecute decides this
        /// from the parameter alone.
        /// </summary>
        public UIDelegateCommand SelectActionCommand
        {
            get
            {
                if (_selectActionCommand == null)
                    _selectActionCommand = new UIDelegateCommand("SelectActionCommand", typeof(PamlDesignerControl), SelectActionCommand_Execute, SelectActionCommand_CanExecute);
                return _selectActionCommand;
            }
        }

        /// <summary>
        /// To be linked to the UI element containing the Action. Since there is no guarantee of setting the converter targetType to obtain a SelectActionCommand_CanExecute method in the PropertyGrid control, this function determines if we are on an attribute of type Action.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private bool SelectActionCommand_CanExecute(object parameter)
        {
            var binding = parameter as IAttributeBaseView;

            // The name comparison ignores case, so "action" qualifies as well.
            return binding != null && string.Equals(binding.Name, "Action", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Fires events allowing external modification of the action being set
        /// </summary>
        /// <param name="parameter"></param>
        private void SelectActionCommand_Execute(object parameter)
        {
            // Retrieve the selected element
            var stringAttributeView = parameter as StringAttributeView;

            // Repeats the name check, since Execute can be called without a prior CanExecute; only
            // string attribute views are handled.
            if (stringAttributeView == null || !string.Equals(stringAttributeView.Name, "Action", StringComparison.OrdinalIgnoreCase))
                return;

            // Call external event
            var args = new ActionSelectionEventArgs() { OldAction = stringAttributeView.Value };
            // The host sees the old action and fills in NewAction, ActionParameters or Cancel.
            OnActionValueNeeding(args);
            // Exit in the case of a Cancel
            if (args.Cancel)
                return;

            // Edit mode of the attribute
            stringAttributeView.BeginEdit();

            // Assign a new value
            stringAttributeView.Value = args.NewAction;

            // We are filling in the actionParameters
            if (args.ActionParameters != null)
            {
                // When the host supplied parameters, they go into the ActionParameter attribute of
                // the same element; if that attribute is absent they are dropped.
                var currentAttribute = (stringAttributeView.ParentView as IElementBaseView);
                if (currentAttribute != null)
                {
                    var actionParametersAttribute = currentAttribute.GetAttributeByName("ActionParameter") as StringAttributeView;
                    if (actionParametersAttribute != null)
                    {
                        // The parameter attribute gets its own edit before its value is replaced.
                        actionParametersAttribute.BeginEdit();
                        actionParametersAttribute.Value = args.ActionParameters;
                    }
                }
            }
        }

        #endregion

        #region SelectListCommand

        private UIDelegateCommand _selectListCommand;

        public UIDelegateCommand SelectListCommand
        {
            get
            {
                if (_selectListCommand == null)
                    _selectListCommand = new UIDelegateCommand("SelectListCommand", typeof(PamlDesignerControl), SelectListCommand_Execute, SelectListCommand_CanExecute);
                return _selectListCommand;
            }
        }

        /// <summary>
        /// To be linked to the UI element containing the list id. Since there is no guarantee of setting the converter targetType to obtain a SelectActionCommand_CanExecute method in the PropertyGrid control, this function determines if we are on an attribute of type Action
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private bool SelectListCommand_CanExecute(object parameter)
        {
            var binding = parameter as IAttributeBaseView;

            // Same pattern as the action command, keyed on an attribute named ListId, ignoring
            // case.
            return binding != null && string.Equals(binding.Name, "ListId", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Fires events allowing external modification of the list id being set
        /// </summary>
        /// <param name="parameter"></param>
        private void SelectListCommand_Execute(object parameter)
        {
            // Retrieve the selected element
            var stringAttributeView = parameter as StringAttributeView;

            // Only a string attribute named ListId is handled; anything else returns without
            // raising the event.
            if (stringAttributeView == null || !string.Equals(stringAttributeView.Name, "ListId", StringComparison.OrdinalIgnoreCase))
                return;

            // Call external events
            var args = new ListIdSelectionEventArgs() { OldListId = stringAttributeView.Value };
            // Unless the host cancels, its NewListId is written into the attribute inside an edit.
            OnListIdValueNeeding(args);
            // Exit in the case of a Cancel
            if (args.Cancel)
                return;

            // Edit mode of the attribute
            stringAttributeView.BeginEdit();
            // Assign a new value
            stringAttributeView.Value = args.NewListId;
        }

        #endregion

    }
}
