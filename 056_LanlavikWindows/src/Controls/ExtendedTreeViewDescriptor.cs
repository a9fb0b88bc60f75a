using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Markup;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Permet de renseigner les templates de data pour le TreeView étendu:
    /// <para/>ce sont deux propriétés :
    /// <list type="bullet">
    /// <item>
    /// <term>DescriptorType</term>
    /// <description>Type de l'élément qui va être affiché via DataTemplate</description>
    /// </item>
    /// <item>
    /// <term>HeaderTemplate</term>
    /// <description>DataTemplate associée</description>
    /// </item>
    /// </list>
    /// </summary>
    [ContentProperty("HeaderTemplate")]
    public class ExtendedTreeViewDescriptor : DependencyObject, IDataLinkTransmitter
    {
        /// <summary>
        /// Initialise une nouvelle instance du descripteur
        /// </summary>
        public ExtendedTreeViewDescriptor()
        {
            // The list starts empty rather than null so XAML can add actions straight to it. An
            // empty list lets ContextMenuBinding apply in GetHeaderTemplate.
            ContextMenu = new List<Lanlavik.Windows.Input.Action>();
            // Every item of this type gets a selectable check by default. A descriptor must opt
            // out explicitly.
            IsSelectableByCheck = true;
        }

        /// <summary>
        /// Built lazily on first access to GetSubItems and kept from then on. Changing
        /// ItemsSourceBinding or DescriptorType afterwards does not rebuild it.
        /// </summary>
        private System.Func<object, IEnumerable<object>> _getSubItems;
        /// <summary>
        /// Obtient la fonction qui permet d'obtenir les sous-éléments de cet élément
        /// </summary>
        internal Func<object, IEnumerable<object>> GetSubItems
        {
            get
            {
                if (_getSubItems == null)
                {
                    // With no ItemsSourceBinding, every object reports null children, meaning no
                    // sub-items.
                    if (ItemsSourceBinding == null)
                    {
                        _getSubItems = o => null;
                    }
                    else
                    {
                        // Only a plain Binding carries a path that can be walked here. Other
                        // BindingBase kinds leave the path empty.
                        string path = string.Empty;
                        Binding binding = ItemsSourceBinding as Binding;
                        if (binding != null)
                        {
                            path = binding.Path.Path;
                        }
                        // Resolves each path segment once, against the type returned by the
                        // previous segment. For example, the path "Owner.Children" on
                        // DescriptorType T gives [T.Owner, typeof(Owner).Children]. Lookups use
                        // the declared property types, not the runtime types of the values.
                        List<PropertyInfo> properties = new List<PropertyInfo>();
                        foreach (string str in path.Split(new char[] { '.' }))
                        {
                            // The first segment is looked up on DescriptorType. Every later
                            // segment is looked up on the property type of the segment before it.
                            if (properties.IsEmpty())
                            {
                                properties.Add(DescriptorType.GetProperty(str));
                            }
                            else
                            {
                                properties.Add(properties.Last().PropertyType.GetProperty(str));
                            }
                        }
                        // Invoked per data object. It applies the resolved getters in path order,
                        // each one on the result of the previous getter.
                        _getSubItems = delegate(object o)
                        {
                            foreach (PropertyInfo info in properties)
                            {
                                if (o == null)
                                {
                                    break;
                                }
                                o = info.GetGetMethod().Invoke(o, null);
                            }
                            // A final value that is not enumerable, including null, counts as
                            // having no children. Any other value is returned as a sequence of
                            // objects.
                            IEnumerable enumerable = o as IEnumerable;
                            if (enumerable == null)
                            {
                                return null;
                            }
                            return enumerable.Cast<object>();
                        };
                    }
                }
                // The same delegate instance is returned on every later access.
                return _getSubItems;
            }
        }

        /// <summary>
        /// Must be set before TreeView is assigned. GenerateTrigger and GetHeaderTemplate read it
        /// when the trigger is built.
        /// </summary>
        private Type _descriptorType = null;
        /// <summary>
        /// Type de l'élément qui va être affiché via DataTemplate.
        /// </summary>
        public Type DescriptorType
        {
            get
            {
                return _descriptorType;
            }
            set
            {
                // Regenerates the data template key so it always follows the current type.
                _descriptorType = value;
                GenerateKey();
            }
        }

        /// <summary>
        /// Binding pour le Header
        /// </summary>
        public BindingBase HeaderBinding { get; set; }

        /// <summary>
        /// Binding pour le HeaderIsReadOnly.
        /// </summary>
        public BindingBase HeaderIsReadOnlyBinding { get; set; }

        /// <summary>
        /// Binding pour l'icone.
        /// </summary>
        public BindingBase IconBinding { get; set; }

        /// <summary>
        /// Binding pour le IsSelected.
        /// </summary>
        public BindingBase IsSelectedBinding { get; set; }

        /// <summary>
        /// Si l'élément peut être sélectionnable.
        /// </summary>
        public bool IsSelectableByCheck { get; set; }

        /// <summary>
        /// Obtient ou définit le message envoyé au clic
        /// </summary>
        public ICommand Command { get; set; }

        /// <summary>
        /// Obtient ou définit le binding du paramètre du command envoyé au clic
        /// </summary>
        public BindingBase CommandParameterBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding de la cible du command envoyé au clic
        /// </summary>
        public BindingBase CommandTargetBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le template pour le header.
        /// </summary>
        public DataTemplate HeaderTemplate { get; set; }

        /// <summary>
        /// Binding pour le ToolTip
        /// </summary>
        public BindingBase ToolTipBinding { get; set; }

        /// <summary>
        /// Permet d'ajouter un ContextMenu à l'élément
        /// </summary>
        public List<Lanlavik.Windows.Input.Action> ContextMenu { get; set; }

        /// <summary>
        /// Permet de remplacer les ContextMenu de l'élément
        /// </summary>
        public BindingBase ContextMenuBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour ItemsSource
        /// </summary>
        public BindingBase ItemsSourceBinding { get; set; }

        private bool _loadOnVisible;
        /// <summary>
        /// Explicit implementation, so the flag is reachable only through IDataLinkTransmitter. It
        /// is read once, when TreeView is assigned.
        /// </summary>
        bool IDataLinkTransmitter.LoadOnVisible
        {
            get
            {
                return _loadOnVisible;
            }
            set
            {
                _loadOnVisible = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le binding pour IsExpanded
        /// </summary>
        public BindingBase IsExpandedBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour HasChild
        /// </summary>
        public BindingBase HasChildBinding { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur de AllowDrop
        /// </summary>
        public bool AllowDrop { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour AllowDrop
        /// </summary>
        public BindingBase AllowDropBinding { get; set; }

        #region IsReadOnly
        /// <summary>
        /// Obtient ou définit le binding pour IsReadOnly
        /// </summary>
        public BindingBase IsReadOnlyBinding { get; set; }
        #endregion IsReadOnly

        /// <summary>
        /// Obtient ou définit le binding pour IsEnabled
        /// </summary>
        public BindingBase IsEnabledBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour Function
        /// </summary>
        public BindingBase FunctionBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour OverrideRightType
        /// </summary>
        public BindingBase OverrideRightTypeBinding { get; set; }

        #region FontStyle
        /// <summary>
        /// Obtient ou définit le binding pour la propriété FontFamily
        /// </summary>
        public BindingBase FontFamilyBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour la propriété FontSize
        /// </summary>
        public BindingBase FontSizeBinding { get; set; }

        /// <summary>
        /// Obtient ou définit le binding pour la propriété FontStretch
        /// </summary>
        public BindingBase FontStretchBinding { get; set; }
        /// <summary>
        /// Obtient ou définit le binding pour la propriété FontStyle
        /// </summary>
        public BindingBase FontStyleBinding { get; set; }
        /// <summary>
        /// Obtient ou définit le binding pour la propriété FontWeight
        /// </summary>
        public BindingBase FontWeightBinding { get; set; }
        /// <summary>
        /// Obtient ou définit le binding pour la propriété Foreground
        /// </summary>
        public BindingBase ForegroundBinding { get; set; }
        #endregion FontStyle

        /// <summary>
        /// Derived from DescriptorType and refreshed on every DescriptorType assignment.
        /// </summary>
        private DataTemplateKey _descriptorDataTemplateKey;

        /// <summary>
        /// Génère la clef d'identification du DataTemplate
        /// </summary>
        private void GenerateKey()
        {
            // A DataTemplateKey identifies the template registered for this data type.
            _descriptorDataTemplateKey = new DataTemplateKey(DescriptorType);
        }

        /// <summary>
        /// Assigning this is the step that builds the style trigger. Every binding, flag and event
        /// subscriber must therefore already be configured at that point.
        /// </summary>
        private ExtendedTreeView _treeView = null;
        
        /// <summary>
        /// Set by the owning tree view. Each assignment to a non-null view adds one more trigger to
        /// that view's item style.
        /// </summary>
        internal ExtendedTreeView TreeView
        {
            get
            {
                return _treeView;
            }
            set
            {
                // The field is stored before GenerateTrigger runs, because the trigger reads
                // TreeView back through the property.
                _treeView = value;
                // The trigger captures the current property values. Bindings or events set after
                // this call are not reflected in the tree items.
                GenerateTrigger();
            }
        }

        /// <summary>
        /// Génère le trigger qui active le dataTemplate si l'object est du bon type.
        /// </summary>
        private void GenerateTrigger()
        {
            // With no tree view there is no style to extend, so nothing is generated. A later
            // assignment of TreeView builds the trigger.
            if (TreeView != null)
            {
                // One DataTrigger per descriptor. All of its setters apply only to items whose
                // data matches DescriptorType.
                DataTrigger trigger = new DataTrigger();
                // A path-less binding takes the item's data itself. The tree view's TypeConverter
                // turns it into a value comparable with DescriptorType.
                trigger.Binding = new Binding()
                {
                    Converter = TreeView.TypeConverter
                };
                // The trigger fires when the converted value equals this type. Several descriptors
                // can therefore share the same item style without conflict.
                trigger.Value = DescriptorType;
                if (ItemsSourceBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.ItemsSourceProperty, ItemsSourceBinding);
                    trigger.Setters.Add(binding);
                }
                // The setter is added only when the flag is true. When it is false, the item keeps
                // its style or default value.
                if (_loadOnVisible)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.LoadOnVisibleProperty, _loadOnVisible);
                    trigger.Setters.Add(binding);
                }

			    // The header template is built now, so it captures the current bindings, command,
			    // context menu and event subscribers.
			    DataTemplate dataTemplate = GetHeaderTemplate();
                // Every matching item gets a header template wrapped in the presenter, including
                // items with a custom HeaderTemplate.
                Setter templateSetter = new Setter(HeaderedItemsControl.HeaderTemplateProperty, dataTemplate);
                trigger.Setters.Add(templateSetter);
                if (HasChildBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.HasChildProperty, HasChildBinding);
                    trigger.Setters.Add(binding);
                }
                if (IsEnabledBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.IsEnabledProperty, IsEnabledBinding);
                    trigger.Setters.Add(binding);
                }
                // An explicit IsReadOnlyBinding always wins over the fallback below.
                if (IsReadOnlyBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.IsReadOnlyProperty, IsReadOnlyBinding);
                    trigger.Setters.Add(binding);
                }
                else
                {
                    //Si l'objet dérive de OwnedEditableObjectBase on redirige directement sur la propriété IsReadOnly
                    if (DescriptorType.IsSubclassOf(typeof(OwnedEditableObjectBase)))
                    {
                        // The path is resolved against the item's data context, which is the data
                        // object.
                        Binding f = new Binding("IsReadOnly");
                        Setter binding = new Setter(ExtendedTreeViewItem.IsReadOnlyProperty, f);
                        trigger.Setters.Add(binding);
                    }
                }
                if (IsExpandedBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.IsExpandedProperty, IsExpandedBinding);
                    trigger.Setters.Add(binding);
                }
                // AllowDrop is always set on matching items. The binding takes precedence, and the
                // plain AllowDrop value applies otherwise. With neither set, the value is false.
                if (AllowDropBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.AllowDropProperty, AllowDropBinding);
                    trigger.Setters.Add(binding);
                }
                else
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.AllowDropProperty, AllowDrop);
                    trigger.Setters.Add(binding);
                }
                if (FunctionBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.FunctionProperty, FunctionBinding);
                    trigger.Setters.Add(binding);
                }
                if (OverrideRightTypeBinding != null)
                {
                    Setter binding = new Setter(ExtendedTreeViewItem.OverrideRightTypeProperty, OverrideRightTypeBinding);
                    trigger.Setters.Add(binding);
                }
                

                // Appended to the tree view's shared item style. Triggers added later take
                // precedence when they set the same property.
                TreeView.ExtendedTreeViewItemStyle.Triggers.Add(trigger);
            }
        }
        
            #region Gestion de la DataTemplate du header
            /// <summary>
            /// Génère le template du header de l'élément pour pouvoir notamment ajouter des actions au clic
            /// </summary>
            /// <returns>Le DataTemplate du header</returns>
            private DataTemplate GetHeaderTemplate()
            {
                FrameworkElementFactory partHeaderPresenter = null;
                partHeaderPresenter = new FrameworkElementFactory(typeof(ExtendedTreeViewItemHeaderPresenter));

                DataTemplate headerTemplate;
                // The default header is built only when no HeaderTemplate is supplied. A custom
                // template ignores HeaderBinding, HeaderIsReadOnlyBinding, IconBinding,
                // IsSelectedBinding and all font and foreground bindings.
                if (HeaderTemplate == null)
                {
                    #region visualTree
                    headerTemplate = new DataTemplate();
                    FrameworkElementFactory headerVisualTree = new FrameworkElementFactory(typeof(ExtendedTreeViewItemHeaderControl));
                    // HeaderBinding is applied unconditionally in the default template.
                    headerVisualTree.SetBinding(ExtendedTreeViewItemHeaderControl.HeaderProperty, HeaderBinding);
                    if (HeaderIsReadOnlyBinding != null)
                    {
                        headerVisualTree.SetBinding(ExtendedTreeViewItemHeaderControl.HeaderIsReadOnlyProperty, HeaderIsReadOnlyBinding);
                    }
                    if (IconBinding != null)
                    {
                        headerVisualTree.SetBinding(ExtendedTreeViewItemHeaderControl.IconProperty, IconBinding);
                        // The flag is set explicitly in both branches, so the control knows
                        // whether an icon binding exists rather than guessing from an empty icon.
                        headerVisualTree.SetValue(ExtendedTreeViewItemHeaderControl.HasIconBindingProperty, true);
                    }
                    else
                    {
                        headerVisualTree.SetValue(ExtendedTreeViewItemHeaderControl.HasIconBindingProperty, false);
                    }
                    if (IsSelectedBinding != null)
                    {
                        headerVisualTree.SetBinding(ExtendedTreeViewItemHeaderControl.IsSelectedProperty, IsSelectedBinding);
                        // A check box is shown only when IsSelectedBinding is provided.
                        // HasCheckBox is false otherwise.
                        headerVisualTree.SetValue(ExtendedTreeViewItemHeaderControl.HasCheckBoxProperty, true);
                    }
                    else
                    {
                        headerVisualTree.SetValue(ExtendedTreeViewItemHeaderControl.HasCheckBoxProperty, false);
                    }
                    #region Font
                    // Font and foreground bindings are set only when provided. Otherwise the
                    // header control inherits these values from its parent.
                    if (FontFamilyBinding != null)
                    {
                        headerVisualTree.SetBinding(Control.FontFamilyProperty, FontFamilyBinding);
                    }
                    if (FontSizeBinding != null)
                    {
                        headerVisualTree.SetBinding(Control.FontSizeProperty, FontSizeBinding);
                    }
                    if (FontStretchBinding != null)
                    {
                        headerVisualTree.SetBinding(Control.FontStretchProperty, FontStretchBinding);
                    }
                    if (FontStyleBinding != null)
                    {
                        headerVisualTree.SetBinding(Control.FontStyleProperty, FontStyleBinding);
                    }
                    if (FontWeightBinding != null)
                    {
                        headerVisualTree.SetBinding(Control.FontWeightProperty, FontWeightBinding);
                    }
                    if (ForegroundBinding != null)
                    {
                        headerVisualTree.SetBinding(Control.ForegroundProperty, ForegroundBinding);
                    }
                    #endregion Font
                    // The template is the single header control built above, with no extra layout
                    // around it.
                    headerTemplate.VisualTree = headerVisualTree;
                    #endregion visualTree
                }
                else
                {
                    headerTemplate = HeaderTemplate;
                }


                // The presenter displays the data object through the chosen header template.
                partHeaderPresenter.SetValue(ContentControl.ContentTemplateProperty, headerTemplate);

                // Copied as a value at build time. Changing IsSelectableByCheck later has no
                // effect on this template.
                partHeaderPresenter.SetValue(ExtendedTreeViewItemHeaderPresenter.IsSelectableByCheckProperty, IsSelectableByCheck);
                // Command is a fixed value shared by every item of this type. Its parameter and
                // target come from per-item bindings.
                partHeaderPresenter.SetValue(ButtonBase.CommandProperty, Command);
                partHeaderPresenter.SetBinding(ButtonBase.CommandParameterProperty, CommandParameterBinding);
                partHeaderPresenter.SetBinding(ButtonBase.CommandTargetProperty, CommandTargetBinding);
                // ajout du context menu si non null
                if (!ContextMenu.IsNullOrEmpty())
                {
                    // The menu items are the descriptor's Action objects themselves, used directly
                    // as ItemsSource.
                    ContextMenu cm = new ContextMenu();
                    cm.ItemsSource = this.ContextMenu;
                    partHeaderPresenter.SetValue(FrameworkElement.ContextMenuProperty, cm);
                }
                else
                {
                    if (ContextMenuBinding != null)
                    {
                        // The binding supplies the menu's items from each item's data.
                        ContextMenu cm = new ContextMenu();
                        cm.SetBinding(ItemsControl.ItemsSourceProperty, ContextMenuBinding);
                        partHeaderPresenter.SetValue(FrameworkElement.ContextMenuProperty, cm);
                    }
                }
                // The tooltip comes only from ToolTipBinding, applied to the presenter whatever
                // header template is used.
                partHeaderPresenter.SetBinding(FrameworkElement.ToolTipProperty, ToolTipBinding);

                // ajout des évents
                AddHeaderHandlers(partHeaderPresenter);


                // The outer template is typed to DescriptorType, matching the type the trigger
                // tests for.
                DataTemplate template = new DataTemplate(DescriptorType);
                template.VisualTree = partHeaderPresenter;
                return template;

            }

            /// <summary>
            /// Ajoute les events configurés sur le descripteur courant au items du tree view
            /// correspondant.
            /// </summary>
            /// <param name="headerVisualTree">template de l'element</param>
            private void AddHeaderHandlers(FrameworkElementFactory headerVisualTree)
            {
                if (Click != null)
                {
                    // Raised from the presenter, which is treated as a button through
                    // ButtonBase.ClickEvent.
                    headerVisualTree.AddHandler(Button.ClickEvent, Click);
                }
                if (ContextMenuClosing != null)
                {
                    // Context menu events reach the presenter, which owns the ContextMenu set in
                    // GetHeaderTemplate.
                    headerVisualTree.AddHandler(FrameworkElement.ContextMenuClosingEvent, this.ContextMenuClosing);
                }
                if (ContextMenuOpening != null)
                {
                    headerVisualTree.AddHandler(FrameworkElement.ContextMenuOpeningEvent, this.ContextMenuOpening);
                }
                // Drag and drop events are forwarded whatever the item's AllowDrop value. An item
                // that does not allow drops simply receives no drop events from WPF.
                if (DragEnter != null)
                {
                    headerVisualTree.AddHandler(UIElement.DragEnterEvent, this.DragEnter);
                }
                if (DragLeave != null)
                {
                    headerVisualTree.AddHandler(UIElement.DragLeaveEvent, this.DragLeave);
                }
                if (DragOver != null)
                {
                    headerVisualTree.AddHandler(UIElement.DragOverEvent, this.DragOver);
                }
                if (Drop != null)
                {
                    headerVisualTree.AddHandler(UIElement.DropEvent, this.Drop);
                }
                if (GiveFeedback != null)
                {
                    headerVisualTree.AddHandler(UIElement.GiveFeedbackEvent, this.GiveFeedback);
                }
                if (GotFocus != null)
                {
                    headerVisualTree.AddHandler(UIElement.GotFocusEvent, this.GotFocus);
                }
                if (GotKeyboardFocus != null)
                {
                    headerVisualTree.AddHandler(UIElement.GotKeyboardFocusEvent, this.GotKeyboardFocus);
                }
                if (GotMouseCapture != null)
                {
                    headerVisualTree.AddHandler(UIElement.GotMouseCaptureEvent, this.GotMouseCapture);
                }
                if (GotStylusCapture != null)
                {
                    headerVisualTree.AddHandler(UIElement.GotStylusCaptureEvent, this.GotStylusCapture);
                }
                if (KeyDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.KeyDownEvent, this.KeyDown);
                }
                if (KeyUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.KeyUpEvent, this.KeyUp);
                }
                if (Loaded != null)
                {
                    // Loaded and Unloaded fire per generated header. Realizing or recycling items
                    // in the tree view can raise them more than once for the same data.
                    headerVisualTree.AddHandler(FrameworkElement.LoadedEvent, this.Loaded);
                }
                if (LostFocus != null)
                {
                    headerVisualTree.AddHandler(UIElement.LostFocusEvent, this.LostFocus);
                }
                if (LostKeyboardFocus != null)
                {
                    headerVisualTree.AddHandler(UIElement.LostKeyboardFocusEvent, this.LostKeyboardFocus);
                }
                if (LostMouseCapture != null)
                {
                    headerVisualTree.AddHandler(UIElement.LostMouseCaptureEvent, this.LostMouseCapture);
                }
                if (LostStylusCapture != null)
                {
                    headerVisualTree.AddHandler(UIElement.LostStylusCaptureEvent, this.LostStylusCapture);
                }
                if (MouseDoubleClick != null)
                {
                    // Control.MouseDoubleClickEvent is raised only by Control-derived elements, so
                    // it reaches these handlers only if the presenter is one.
                    headerVisualTree.AddHandler(Control.MouseDoubleClickEvent, this.MouseDoubleClick);
                }
                if (MouseDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseDownEvent, this.MouseDown);
                }
                if (MouseEnter != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseEnterEvent, this.MouseEnter);
                }
                if (MouseLeave != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseLeaveEvent, this.MouseLeave);
                }
                if (MouseLeftButtonDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseLeftButtonDownEvent, this.MouseLeftButtonDown);
                }
                if (MouseLeftButtonUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseLeftButtonUpEvent, this.MouseLeftButtonUp);
                }
                if (MouseMove != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseMoveEvent, this.MouseMove);
                }
                if (MouseRightButtonDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseRightButtonDownEvent, this.MouseRightButtonDown);
                }
                if (MouseRightButtonUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseRightButtonUpEvent, this.MouseRightButtonUp);
                }
                if (MouseUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseUpEvent, this.MouseUp);
                }
                if (MouseWheel != null)
                {
                    headerVisualTree.AddHandler(UIElement.MouseWheelEvent, this.MouseWheel);
                }
                // Preview events tunnel, so these handlers run before the handlers of the bubbling
                // events attached above.
                if (PreviewDragEnter != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewDragEnterEvent, this.PreviewDragEnter);
                }
                if (PreviewDragLeave != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewDragLeaveEvent, this.PreviewDragLeave);
                }
                if (PreviewDragOver != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewDragOverEvent, this.PreviewDragOver);
                }
                if (PreviewDrop != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewDropEvent, this.PreviewDrop);
                }
                if (PreviewGiveFeedback != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewGiveFeedbackEvent, this.PreviewGiveFeedback);
                }
                if (PreviewGotKeyboardFocus != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewGotKeyboardFocusEvent, this.PreviewGotKeyboardFocus);
                }
                if (PreviewKeyDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewKeyDownEvent, this.PreviewKeyDown);
                }
                if (PreviewKeyUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewKeyUpEvent, this.PreviewKeyUp);
                }
                if (PreviewLostKeyboardFocus != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewLostKeyboardFocusEvent, this.PreviewLostKeyboardFocus);
                }
                if (PreviewMouseDoubleClick != null)
                {
                    headerVisualTree.AddHandler(Control.PreviewMouseDoubleClickEvent, this.PreviewMouseDoubleClick);
                }
                if (PreviewMouseDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseDownEvent, this.PreviewMouseDown);
                }
                if (PreviewMouseLeftButtonDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent, this.PreviewMouseLeftButtonDown);
                }
                if (PreviewMouseLeftButtonUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseLeftButtonUpEvent, this.PreviewMouseLeftButtonUp);
                }
                if (PreviewMouseMove != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseMoveEvent, this.PreviewMouseMove);
                }
                if (PreviewMouseRightButtonDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseRightButtonDownEvent, this.PreviewMouseRightButtonDown);
                }
                if (PreviewMouseRightButtonUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseRightButtonUpEvent, this.PreviewMouseRightButtonUp);
                }
                if (PreviewMouseUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseUpEvent, this.PreviewMouseUp);
                }
                if (PreviewMouseWheel != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewMouseWheelEvent, this.PreviewMouseWheel);
                }
                if (PreviewQueryContinueDrag != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewQueryContinueDragEvent, this.PreviewQueryContinueDrag);
                }
                if (PreviewStylusButtonDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusButtonDownEvent, this.PreviewStylusButtonDown);
                }
                if (PreviewStylusButtonUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusButtonUpEvent, this.PreviewStylusButtonUp);
                }
                if (PreviewStylusDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusDownEvent, this.PreviewStylusDown);
                }
                if (PreviewStylusInAirMove != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusInAirMoveEvent, this.PreviewStylusInAirMove);
                }
                if (PreviewStylusInRange != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusInRangeEvent, this.PreviewStylusInRange);
                }
                if (PreviewStylusMove != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusMoveEvent, this.PreviewStylusMove);
                }
                if (PreviewStylusOutOfRange != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusOutOfRangeEvent, this.PreviewStylusOutOfRange);
                }
                if (PreviewStylusSystemGesture != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusSystemGestureEvent, this.PreviewStylusSystemGesture);
                }
                if (PreviewStylusUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewStylusUpEvent, this.PreviewStylusUp);
                }
                if (PreviewTextInput != null)
                {
                    headerVisualTree.AddHandler(UIElement.PreviewTextInputEvent, this.PreviewTextInput);
                }
                if (QueryContinueDrag != null)
                {
                    headerVisualTree.AddHandler(UIElement.QueryContinueDragEvent, this.QueryContinueDrag);
                }
                if (QueryCursor != null)
                {
                    headerVisualTree.AddHandler(UIElement.QueryCursorEvent, this.QueryCursor);
                }
                if (RequestBringIntoView != null)
                {
                    headerVisualTree.AddHandler(FrameworkElement.RequestBringIntoViewEvent, this.RequestBringIntoView);
                }
                if (SizeChanged != null)
                {
                    // SizeChanged reports the size of the header presenter, not of the whole tree
                    // item.
                    headerVisualTree.AddHandler(FrameworkElement.SizeChangedEvent, this.SizeChanged);
                }
                if (StylusButtonDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusButtonDownEvent, this.StylusButtonDown);
                }
                if (StylusButtonUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusButtonUpEvent, this.StylusButtonUp);
                }
                if (StylusDown != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusDownEvent, this.StylusDown);
                }
                if (StylusEnter != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusEnterEvent, this.StylusEnter);
                }
                if (StylusInAirMove != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusInAirMoveEvent, this.StylusInAirMove);
                }
                if (StylusInRange != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusInRangeEvent, this.StylusInRange);
                }
                if (StylusLeave != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusLeaveEvent, this.StylusLeave);
                }
                if (StylusMove != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusMoveEvent, this.StylusMove);
                }
                if (StylusOutOfRange != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusOutOfRangeEvent, this.StylusOutOfRange);
                }
                if (StylusSystemGesture != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusSystemGestureEvent, this.StylusSystemGesture);
                }
                if (StylusUp != null)
                {
                    headerVisualTree.AddHandler(UIElement.StylusUpEvent, this.StylusUp);
                }
                if (TextInput != null)
                {
                    headerVisualTree.AddHandler(UIElement.TextInputEvent, this.TextInput);
                }
                if (ToolTipClosing != null)
                {
                    headerVisualTree.AddHandler(FrameworkElement.ToolTipClosingEvent, this.ToolTipClosing);
                }
                if (ToolTipOpening != null)
                {
                    headerVisualTree.AddHandler(FrameworkElement.ToolTipOpeningEvent, this.ToolTipOpening);
                }
                if (Unloaded != null)
                {
                    headerVisualTree.AddHandler(FrameworkElement.UnloadedEvent, this.Unloaded);
                }
            }
        #endregion Gestion de la DataTemplate du header

        #region TreeView Events
        // TREE VIEW EVENTS

        #region Click
        /// <summary>
        /// Se produit lorsqu'un bouton d'élément UIElement ou d'élément dérivé de ContentElement est activé, soit par la souris, ou par le biais du clavier, d'API d'accessibilité ou encore l'appel de OnClick().
        /// </summary>
        public event RoutedEventHandler Click;
        #endregion

        #region ContextMenuClosing
        /// <summary>
        /// Se produit lorsque la propriété ContextMenu est définie sur une valeur non null et qu'elle est ensuite fermée.
        /// </summary>
        public event ContextMenuEventHandler ContextMenuClosing;
        #endregion

        #region ContextMenuOpening
        /// <summary>
        /// Se produit lorsque la propriété ContextMenu est définie sur une valeur non null et qu'elle est ultérieurement ouverte.
        /// </summary>
        public event ContextMenuEventHandler ContextMenuOpening;
        #endregion

        #region DragEnter
        /// <summary>
        /// En cas de glisser-déplacer, le DragEvent se produit lorsque l'entrée de la sortie de l'opération de glisser-déplacer dans les limites de cet élément en tant que cible possible de dépôt survient.
        /// </summary>
        public event DragEventHandler DragEnter;
        #endregion

        #region DragLeave
        /// <summary>
        /// En cas de glisser-déplacer, le DragEvent se produit lorsqu'une sortie d'entrée survient dans les limites de l'élément en tant que cible de dépôt potentielle.
        /// </summary>
        public event DragEventHandler DragLeave;
        #endregion

        #region DragOver
        /// <summary>
        /// En cas de glisser-déplacer, le DragEvent se produit lorsqu'un déplacement d'entrée survient dans les limites de l'élément en tant que cible de dépôt potentielle.
        /// </summary>
        public event DragEventHandler DragOver;
        #endregion

        #region Drop
        /// <summary>
        /// Une ou plusieurs interfaces pour les données proposées par l'opération de glisser et déplacer doivent être acceptées pour que le dépôt soit pris en charge.
        /// </summary>
        public event DragEventHandler Drop;
        #endregion

        #region GiveFeedback
        /// <summary>
        /// Qui se produit pendant l'opération de glisser-déplacer et qui permet à la source de l'opération de glisser-déplacer de modifier la spécification du curseur.
        /// </summary>
        public event GiveFeedbackEventHandler GiveFeedback;
        #endregion

        #region GotFocus
        /// <summary>
        /// Se produit quand UIElement obtient l'option Focus (Focus d'entrée).
        /// </summary>
        public event RoutedEventHandler GotFocus;
        #endregion

        #region GotKeyboardFocus
        /// <summary>
        /// Se produit lorsque UIElement obtient le focus du clavier.
        /// </summary>
        public event KeyboardFocusChangedEventHandler GotKeyboardFocus;
        #endregion

        #region GotMouseCapture
        /// <summary>
        /// Se produit quand UIElement est la souris capturée.
        /// </summary>
        public event MouseEventHandler GotMouseCapture;
        #endregion

        #region GotStylusCapture
        /// <summary>
        /// Se produit quand UIElement est l'encrier capturée.
        /// </summary>
        public event StylusEventHandler GotStylusCapture;
        #endregion

        #region KeyDown
        /// <summary>
        /// Se produit lorsqu'une clé est enfoncée, tandis que l'élément a le focus.
        /// </summary>
        public event KeyEventHandler KeyDown;
        #endregion

        #region KeyUp
        /// <summary>
        /// Se produit lorsqu'une clé est libérée, tandis que l'élément a le focus.
        /// </summary>
        public event KeyEventHandler KeyUp;
        #endregion

        #region Loaded
        /// <summary>
        /// Il s'agit d'un événement de diffusion directe, qu'un élément d'arborescence soit en train d'être connecté au système de présentation.
        /// </summary>
        public event RoutedEventHandler Loaded;
        #endregion

        #region LostFocus
        /// <summary>
        /// Se produit quand UIElement perd le focus (Focus d'entrée).
        /// </summary>
        public event RoutedEventHandler LostFocus;
        #endregion

        #region LostKeyboardFocus
        /// <summary>
        /// Se produit lorsque UIElement perd le focus du clavier.
        /// </summary>
        public event KeyboardFocusChangedEventHandler LostKeyboardFocus;
        #endregion

        #region LostMouseCapture
        /// <summary>
        /// Se produit quand UIElement perd de la souris capturée.
        /// </summary>
        public event MouseEventHandler LostMouseCapture;
        #endregion

        #region LostStylusCapture
        /// <summary>
        /// Se produit quand UIElement perd l'encrier capturée.
        /// </summary>
        public event StylusEventHandler LostStylusCapture;
        #endregion

        #region MouseDoubleClick
        /// <summary>
        /// Se produit quand cet élément est double-cliqué.
        /// </summary>
        public event MouseButtonEventHandler MouseDoubleClick;
        #endregion

        #region MouseDown
        /// <summary>
        /// Se produit quand un bouton de souris est enfoncé sur cet élément.
        /// </summary>
        public event MouseButtonEventHandler MouseDown;
        #endregion

        #region MouseEnter
        /// <summary>
        /// Se produit quand la souris pointe sur UIElement.
        /// </summary>
        public event MouseEventHandler MouseEnter;
        #endregion

        #region MouseLeave
        /// <summary>
        /// Se produit quand la souris se déplace dans UIElement.
        /// </summary>
        public event MouseEventHandler MouseLeave;
        #endregion

        #region MouseLeftButtonDown
        /// <summary>
        /// Se produit quand le bouton gauche de la souris est enfoncé sur UIElement.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonDown;
        #endregion

        #region MouseLeftButtonUp
        /// <summary>
        /// Se produit quand le bouton gauche de la souris est libéré sur UIElement.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonUp;
        #endregion

        #region MouseMove
        /// <summary>
        /// Se produit lorsque la souris se déplace.
        /// </summary>
        public event MouseEventHandler MouseMove;
        #endregion

        #region MouseRightButtonDown
        /// <summary>
        /// Se produit quand le bouton droit de la souris est enfoncé sur UIElement.
        /// </summary>
        public event MouseButtonEventHandler MouseRightButtonDown;
        #endregion

        #region MouseRightButtonUp
        /// <summary>
        /// Se produit quand on relâche le bouton droit de la souris sur cet élément.
        /// </summary>
        public event MouseButtonEventHandler MouseRightButtonUp;
        #endregion

        #region MouseUp
        /// <summary>
        /// Se produit quand un bouton de souris est relâché sur cet élément.
        /// </summary>
        public event MouseButtonEventHandler MouseUp;
        #endregion

        #region MouseWheel
        /// <summary>
        /// Se produit lorsque la roulette de la souris tourne et que cet élément a le focus.
        /// </summary>
        public event MouseWheelEventHandler MouseWheel;
        #endregion

        #region PreviewDragEnter
        /// <summary>
        /// En cas de glisser-déplacer, le DragEvent se produit lorsque l'entrée de la sortie de l'opération de glisser-déplacer dans les limites de cet élément en tant que cible possible de dépôt survient.
        /// </summary>
        public event DragEventHandler PreviewDragEnter;
        #endregion

        #region PreviewDragLeave
        /// <summary>
        /// En cas de glisser-déplacer, le DragEvent se produit lorsqu'une sortie d'entrée survient dans les limites de l'élément en tant que cible de dépôt potentielle.
        /// </summary>
        public event DragEventHandler PreviewDragLeave;
        #endregion

        #region PreviewDragOver
        /// <summary>
        /// En cas de glisser-déplacer le DragEvent se produit lorsqu'un déplacement d'entrée survient dans les limites de l'élément en tant que cible de dépôt potentielle.
        /// </summary>
        public event DragEventHandler PreviewDragOver;
        #endregion

        #region PreviewDrop
        /// <summary>
        /// Se produit lorsqu'une opération de glisser-déplacer est accomplie dans les limites de cet élément en tant que cible de dépôt.
        /// </summary>
        public event DragEventHandler PreviewDrop;
        #endregion

        #region PreviewGiveFeedback
        /// <summary>
        /// Qui se produit pendant l'opération de glisser-déplacer et qui permet à la source de l'opération de glisser-déplacer de modifier la spécification du curseur.
        /// </summary>
        public event GiveFeedbackEventHandler PreviewGiveFeedback;
        #endregion

        #region PreviewGotKeyboardFocus
        /// <summary>
        /// Se produit lorsque UIElement a essayé d'obtenir le focus du clavier.
        /// </summary>
        public event KeyboardFocusChangedEventHandler PreviewGotKeyboardFocus;
        #endregion

        #region PreviewKeyDown
        /// <summary>
        /// Se produit lorsqu'une clé est enfoncée, tandis que l'élément a le focus.
        /// </summary>
        public event KeyEventHandler PreviewKeyDown;
        #endregion

        #region PreviewKeyUp
        /// <summary>
        /// Se produit lorsqu'une clé est libérée, tandis que l'élément a le focus.
        /// </summary>
        public event KeyEventHandler PreviewKeyUp;
        #endregion

        #region PreviewLostKeyboardFocus
        /// <summary>
        /// Se produit lorsque UIElement perd le focus du clavier.
        /// </summary>
        public event KeyboardFocusChangedEventHandler PreviewLostKeyboardFocus;
        #endregion

        #region PreviewMouseDoubleClick
        /// <summary>
        /// Se produit quand cet élément est double-cliqué.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseDoubleClick;
        #endregion

        #region PreviewMouseDown
        /// <summary>
        /// Se produit quand un bouton de souris est enfoncé sur cet élément.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseDown;
        #endregion

        #region PreviewMouseLeftButtonDown
        /// <summary>
        /// Se produit quand le bouton gauche de la souris est enfoncé sur UIElement.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseLeftButtonDown;
        #endregion

        #region PreviewMouseLeftButtonUp
        /// <summary>
        /// Se produit quand le bouton gauche de la souris est libéré sur UIElement.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseLeftButtonUp;
        #endregion

        #region PreviewMouseMove
        /// <summary>
        /// Se produit lorsque la souris se déplace sur cet élément.
        /// </summary>
        public event MouseEventHandler PreviewMouseMove;
        #endregion

        #region PreviewMouseRightButtonDown
        /// <summary>
        /// Se produit quand le bouton droit de la souris est enfoncé sur UIElement.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseRightButtonDown;
        #endregion

        #region PreviewMouseRightButtonUp
        /// <summary>
        /// Se produit lorsque l'utilisateur relâche le bouton droit de la souris lorsque la souris pointe vers cet élément.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseRightButtonUp;
        #endregion

        #region PreviewMouseUp
        /// <summary>
        /// Se produit quand un bouton de souris est relâché sur cet élément.
        /// </summary>
        public event MouseButtonEventHandler PreviewMouseUp;
        #endregion

        #region PreviewMouseWheel
        /// <summary>
        /// Se produit lorsque la roulette de la souris tourne et que cet élément a le focus.
        /// </summary>
        public event MouseWheelEventHandler PreviewMouseWheel;
        #endregion

        #region PreviewQueryContinueDrag
        /// <summary>
        /// Se produit pendant un glisser-déplacer, quand l'état du modificateur de clé de ce glisser-déplacer ou des états des boutons de souris changent en fonction de cet élément.
        /// </summary>
        public event QueryContinueDragEventHandler PreviewQueryContinueDrag;
        #endregion

        #region PreviewStylusButtonDown
        /// <summary>
        /// Se produit quand un bouton de stylo est enfoncé alors que: 1) le stylo est en contact avec la tablette, 2) le stylo a été pressé mais n'a pas été levé du contexte d'écriture, 3) le stylo est dans contexte d'écriture.
        /// </summary>
        public event StylusButtonEventHandler PreviewStylusButtonDown;
        #endregion

        #region PreviewStylusButtonUp
        /// <summary>
        /// Se produit quand un bouton de stylo est relâché alors que: 1) le stylo est en contact avec la tablette, 2) le stylo a été pressé mais n'a pas été levé du contexte d'écriture, 3) le stylo est dans contexte d'écriture.
        /// </summary>
        public event StylusButtonEventHandler PreviewStylusButtonUp;
        #endregion

        #region PreviewStylusDown
        /// <summary>
        /// Se produit quand on utilise le stylo sur la tablette, tandis que le stylo est dans contexte d'écriture.
        /// </summary>
        public event StylusDownEventHandler PreviewStylusDown;
        #endregion

        #region PreviewStylusInAirMove
        /// <summary>
        /// Se produit quand le stylo se déplace sur UIElement, tandis qu'il n'est pas en contact avec la table.
        /// </summary>
        public event StylusEventHandler PreviewStylusInAirMove;
        #endregion

        #region PreviewStylusInRange
        /// <summary>
        /// Se produit quand le stylo rentre dans la plage de la tablette une fois pris dans un mouvement de stylo dans l'air.
        /// </summary>
        public event StylusEventHandler PreviewStylusInRange;
        #endregion

        #region PreviewStylusMove
        /// <summary>
        /// Se produit quand le stylo bouge sur UIElement, alors que le stylo est dans le contexte d'écriture.
        /// </summary>
        public event StylusEventHandler PreviewStylusMove;
        #endregion

        #region PreviewStylusOutOfRange
        /// <summary>
        /// Se produit quand le stylo sort d'un flux d'entrée alors que le stylo est dans le contexte d'écriture.
        /// </summary>
        public event StylusEventHandler PreviewStylusOutOfRange;
        #endregion

        #region PreviewStylusSystemGesture
        /// <summary>
        /// Se produit lorsque l'utilisateur exécute un geste système de stylo.
        /// </summary>
        public event StylusSystemGestureEventHandler PreviewStylusSystemGesture;
        #endregion

        #region PreviewStylusUp
        /// <summary>
        /// Se produit quand le stylo ne touche plus la tablette alors que le stylo est dans le contexte d'écriture.
        /// </summary>
        public event StylusEventHandler PreviewStylusUp;
        #endregion

        #region PreviewTextInput
        /// <summary>
        /// Se produit quand UIElement reçoit l'entrée du texte.
        /// </summary>
        public event TextCompositionEventHandler PreviewTextInput;
        #endregion

        #region QueryContinueDrag
        /// <summary>
        /// Se produit pendant un glisser-déplacer, quand l'état du modificateur de clé de ce glisser-déplacer ou des états des boutons de souris changent en fonction de cet élément.
        /// </summary>
        public event QueryContinueDragEventHandler QueryContinueDrag;
        #endregion

        #region QueryCursor
        /// <summary>
        /// Se produit lors de l'établissement du curseur de souris qui va être affiché lorsque celle-ci est prise en considération par UIElement.
        /// </summary>
        public event QueryCursorEventHandler QueryCursor;
        #endregion

        #region RequestBringIntoView
        /// <summary>
        /// Le système génère un événement RequestBringIntoView lorsqu'un élément doit être affiché, dans ce qui ressemble à un développement de l'arborescence.
        /// </summary>
        public event RequestBringIntoViewEventHandler RequestBringIntoView;
        #endregion

        #region SizeChanged
        /// <summary>
        /// Se produit quand la valeur de la propriété ActualWidth ou ActualHeight de la classe FrameworkElement change.
        /// </summary>
        public event SizeChangedEventHandler SizeChanged;
        #endregion

        #region StylusButtonDown
        /// <summary>
        /// Se produit quand un bouton de stylo est enfoncé alors que: 1) le stylo touche les tablettes, 2) le stylo a été pressé et n'a pas été levé de l'écriture en contexte ou 3) le stylo est en contexte d'écriture.
        /// </summary>
        public event StylusButtonEventHandler StylusButtonDown;
        #endregion

        #region StylusButtonUp
        /// <summary>
        /// Se produit quand un bouton de stylo est relâché alors que: 1) le stylo touche les tablettes, 2) le stylo a été pressé et n'a pas été levé de l'écriture en contexte ou 3) le stylo est en contexte d'écriture.
        /// </summary>
        public event StylusButtonEventHandler StylusButtonUp;
        #endregion

        #region StylusDown
        /// <summary>
        /// Quand on utilise le stylo sur la tablette, tandis que le stylo est dans contexte d'écriture
        /// <para/>Se produit quand le stylo touche la tablette, tandis que le stylo est en contexte d'écriture
        /// </summary>
        public event StylusDownEventHandler StylusDown;
        #endregion

        #region StylusEnter
        /// <summary>
        /// Se produit quand le curseur du stylo touche UIElement pour la première fois durant le contexte d'écriture où le stylo est présent
        /// </summary>
        public event StylusEventHandler StylusEnter;
        #endregion

        #region StylusInAirMove
        /// <summary>
        /// Se produit quand le stylo se déplace sur UIElement, alors que le stylo n'est pas en contact avec la tablette
        /// </summary>
        public event StylusEventHandler StylusInAirMove;
        #endregion

        #region StylusInRange
        /// <summary>
        /// Se produit quand le stylo rentre dans la plage de la tablette une fois pris dans un mouvement de stylo dans l'air
        /// </summary>
        public event StylusEventHandler StylusInRange;
        #endregion

        #region StylusLeave
        /// <summary>
        /// Se produit quand le stylo n'est plus en contact avec l'entrée de la tablette ou en contexte d'écriture
        /// </summary>
        public event StylusEventHandler StylusLeave;
        #endregion

        #region StylusMove
        /// <summary>
        /// Se produit quand le stylo bouge sur UIElement, alors que le stylo est dans un contexte d'écriture
        /// </summary>
        public event StylusEventHandler StylusMove;
        #endregion

        #region StylusOutOfRange
        /// <summary>
        /// Se produit quand le stylo sort d'un flux d'entrée alors que le stylo est dans un contexte d'écriture
        /// </summary>
        public event StylusEventHandler StylusOutOfRange;
        #endregion

        #region StylusSystemGesture
        /// <summary>
        /// Se produit lorsque l'utilisateur effectue un geste avec le stylo
        /// </summary>
        public event StylusSystemGestureEventHandler StylusSystemGesture;
        #endregion

        #region StylusUp
        /// <summary>
        /// Se produit quand le stylo ne touche plus la tablette alors que le stylo est dans le contexte d'écriture
        /// </summary>
        public event StylusEventHandler StylusUp;
        #endregion

        #region TextInput
        /// <summary>
        /// Se produit lorsque UIElement obtient une entrée de texte
        /// </summary>
        public event TextCompositionEventHandler TextInput;
        #endregion

        #region ToolTipClosing
        /// <summary>
        /// Se produit lorsque la propriété ToolTip d'un élément est définie sur une valeur autre que null, puis est fermée
        /// </summary>
        public event ToolTipEventHandler ToolTipClosing;
        #endregion

        #region ToolTipOpening
        /// <summary>
        /// Se produit lorsque la propriété ToolTip est définie sur une valeur autre que null, puis est ultérieurement ouverte.
        /// </summary>
        public event ToolTipEventHandler ToolTipOpening;
        #endregion

        #region Unloaded
        /// <summary>
        /// Il s'agit d'un événement de diffusion directe, lorsqu'un élément d'arborescence n'est plus connecté au système de présentation.
        /// </summary>
        public event RoutedEventHandler Unloaded;
        #endregion

        #endregion
    }
}
