/*
 * Defines a WPF data grid column that shows a comment in each cell through a CommentBox, used both
 * for display and for editing. The static constructor registers the column's dependency
 * properties: titles, maximum length, icon keys, display mode and resize mode. GenerateCommentBox
 * binds these onto each CommentBox with the column as source, so a later change on the column
 * reaches every cell. Pressing Space either starts an edit, which also shows the comment, or shows
 * the comment in a cell that is already editing. MaxLength is filled from the value descriptor
 * behind the comment binding, unless it was set earlier, and a flag stops that lookup once it has
 * succeeded. The remaining members forward the grid's column contracts to ExtendedDataGridHelper
 * properties, ExtendedDataGridUtils and base-class members.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Microsoft.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// <para>Colonne de commentaire d'un <see cref="ExtendedDataGrid"/></para>
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridCommentColumn : DataGridBoundColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn, IComponentFunction, IBindingOnUIModuleProvider, IConvertedValueColumn, IDataReportProvider
    {
        #region Constructors

        /// <summary>
        /// <para>Initialise un nouvelle instance de la classe <see cref="ExtendedDataGridCommentColumn"/></para>
        /// </summary>
        public ExtendedDataGridCommentColumn() : base()
        {

        }

        /// <summary>
        /// Registers the column-specific dependency properties before the shared registration and
        /// the metadata overrides run. The two title defaults are read from FrameworkResources
        /// once, when the type is first used, so a later change to those resources does not reach
        /// the defaults. MaxLength starts at 0, which its documentation treats as unlimited.
        /// </summary>
        static ExtendedDataGridCommentColumn()
        {
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata(FrameworkResources.Instance.GetString("ExtendedDataGridColumns.InputCommentFormTitle")));
            ReadOnlyTitleProperty = DependencyProperty.Register("ReadOnlyTitle", typeof(string), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata(FrameworkResources.Instance.GetString("ExtendedDataGridColumns.DisplayCommentFormTitle")));
            // The change callback only runs when the effective value changes. Assigning 0 while
            // the value is still the default 0 therefore leaves _isMaxLengthFilled false, and a
            // descriptor's length can still replace it later.
            MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata(0, MaxLengthProperty_Changed));
            ResizeModeProperty = DependencyProperty.Register("ResizeMode", typeof(ResizeMode), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata(ResizeMode.NoResize));
            IconEmptyProperty = DependencyProperty.Register("IconEmpty", typeof(string), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata("IconeCommentaire"));
            IconFilledProperty = DependencyProperty.Register("IconFilled", typeof(string), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata("IconeCommentairePlein"));
            ColumnParamProperty = DependencyProperty.Register("ColumnParam", typeof(ExtendedDataGridColumnParam), typeof(ExtendedDataGridCommentColumn), new PropertyMetadata(null));
            DisplayModeProperty = DependencyProperty.Register("DisplayMode", typeof(CommentBoxDisplayMode), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata(CommentBoxDisplayMode.Text));
            IsColumnTabStopProperty = DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridCommentColumn), new UIPropertyMetadata(true));
            IsRequiredProperty = DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridCommentColumn), new FrameworkPropertyMetadata(false));

            var type = typeof(ExtendedDataGridCommentColumn);
            // The shared registration is given the concrete type, and the Header and Visibility
            // overrides below are also keyed on this type, so they apply to this column class and
            // its subclasses.
            ExtendedDataGridHelper.RegisterDependencyProperty(type);
            // Header changes go through HeaderProperty_Changed so that DisplayHeader is recomputed
            // each time Header is set.
            Microsoft.Windows.Controls.DataGridColumn.HeaderProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(HeaderProperty_Changed));
            Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(ExtendedDataGridUtils.VisibilityPropertyChanged));
        }

        /// <summary>
        /// Derives DisplayHeader from each new Header value. A non-empty string header on a column
        /// marked as required goes through RequiredFieldHelper.ConcatAsterisk. A null, empty or
        /// non-string header, or any header on an unmarked column, is copied unchanged. For
        /// example, a header "Comment" on a marked column becomes ConcatAsterisk("Comment"), while
        /// the same header on an unmarked column stays "Comment".
        /// </summary>
        private static void HeaderProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The override is registered on this column type, so d is this column or a subclass,
            // and the cast result is used without a null check.
            var extendedDataGridColumn = d as IExtendedDataGridColumn;

            var newHeader = e.NewValue as string;
            if (extendedDataGridColumn.IsMarkedAsRequired && !string.IsNullOrEmpty(newHeader))
            {
                extendedDataGridColumn.DisplayHeader = RequiredFieldHelper.ConcatAsterisk(newHeader);
            }
            else
            {
                extendedDataGridColumn.DisplayHeader = e.NewValue;
            }
        }

        #endregion

        #region Properties

        #region Title

        /// <summary>
        /// Id de propriété de la propriété de dépendance Title
        /// </summary>
        public static readonly DependencyProperty TitleProperty;

        /// <summary>
        /// Put the title of the popup window.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        #endregion

        #region ReadOnlyTitle

        /// <summary>
        /// Id de propriété de la propriété de dépendance ReadOnlyTitle
        /// </summary>
        public static readonly DependencyProperty ReadOnlyTitleProperty;

        /// <summary>
        /// Put the title of the popup window if it is read only.
        /// </summary>
        /// <value>The read only title.</value>
        public string ReadOnlyTitle
        {
            get { return (string)GetValue(ReadOnlyTitleProperty); }
            set { SetValue(ReadOnlyTitleProperty, value); }
        }

        #endregion

        #region MaxLength

        /// <summary>
        /// Id de propriété de la propriété de dépendance MaxLength
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty;

        /// <summary>
        /// Set by MaxLengthProperty_Changed once MaxLength has changed from its default.
        /// GenerateEditingElement then leaves MaxLength alone instead of copying the descriptor's
        /// length.
        /// </summary>
        private bool _isMaxLengthFilled;

        /// <summary>
        /// Becomes true after one editing cell supplied a value descriptor. Until then, each new
        /// editing cell repeats the binding lookup in GenerateEditingElement.
        /// </summary>
        private bool _isDefaultPropertiesInformed;

        /// <summary>
        /// Backing store of CellOverrideRightTypeBinding. GenerateCommentBox builds its own
        /// right-type binding and does not read this field.
        /// </summary>
        private BindingBase _cellOverrideRightTypeBinding;

        /// <summary>
        /// Indicates/Put the maximum length of an input comment.
        /// <br></br>
        /// <para>
        /// Default value is:0, length is not limited.
        /// </para>
        /// </summary>
        /// <value>The max length.</value>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        private static void MaxLengthProperty_Changed(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only on this type's MaxLength property, so the element is
            // this column or a subclass.
            ExtendedDataGridCommentColumn column = (ExtendedDataGridCommentColumn)element;
            column._isMaxLengthFilled = true;
        }

        #endregion

        #region ResizeMode

        /// <summary>
        /// Id de propriété de la propriété de dépendance ResizeMode
        /// </summary>
        public static readonly DependencyProperty ResizeModeProperty;

        /// <summary>Put the resizing mode of the dialog window for long comments.</summary>
        /// <seealso cref="ResizeMode"/>
        public ResizeMode ResizeMode
        {
            get { return (ResizeMode)GetValue(ResizeModeProperty); }
            set { SetValue(ResizeModeProperty, value); }
        }

        #endregion

        #region IconEmpty

        /// <summary>
        /// Id de propriété de la propriété de dépendance IconEmpty
        /// </summary>
        public static readonly DependencyProperty IconEmptyProperty;
        
        /// <summary>
        /// Put the key in resources of the icon displayed if the comment is empty.
        /// <br></br>
        /// <para>
        /// Default value is: "IconeCommentaire"
        /// </para>
        /// </summary>
        public string IconEmpty
        {
            get { return (string)GetValue(IconEmptyProperty); }
            set { SetValue(IconEmptyProperty, value); }
        }

        #endregion

        #region IconFilled

        /// <summary>
        /// Id de propriété de la propriété de dépendance IconFilled
        /// </summary>
        public static readonly DependencyProperty IconFilledProperty;

        /// <summary>
        /// Put the key in resources of the icon displayed it the comment is not empty.
        /// <br></br>
        /// <para>
        /// Default value is:"IconeCommentairePlein"
        /// </para>
        /// </summary>
        public string IconFilled
        {
            get { return (string)GetValue(IconFilledProperty); }
            set { SetValue(IconFilledProperty, value); }
        }

        #endregion

        #region ColumnParam

        /// <summary>
        /// Id de propriété de la propriété de dépendance ColumnParam
        /// </summary>
        internal static readonly DependencyProperty ColumnParamProperty;

        /// <summary>
        /// Internal, so only this assembly can set it; it defaults to null.
        /// </summary>
        internal ExtendedDataGridColumnParam ColumnParam
        {
            get { return (ExtendedDataGridColumnParam)GetValue(ColumnParamProperty); }
            set { SetValue(ColumnParamProperty, value); }
        }

        #endregion

        #region DisplayMode

        /// <summary>
        /// Id de propriété de la propriété de dépendance DisplayMode
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty;

        /// <summary>
        /// Put the display mode of comment inside the cells of column.
        /// <br></br>
        /// <para>Default value is: <see cref="CommentBoxDisplayMode"/>.Text</para>
        /// </summary>
        /// <seealso cref="DisplayMode"/>
        public CommentBoxDisplayMode DisplayMode
        {
            get { return (CommentBoxDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        #endregion

        #region IsColumnTabStop
        /// <summary>
        /// <para>
        /// Id de propriété de la propriété de dépendance IsTabStop
        /// </para>
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty;

        /// <summary>
        /// Put or get a value if the column is tabstop when using F6.
        /// <br></br>
        /// <para>Default value is: True.</para>
        /// </summary>
        public bool IsColumnTabStop
        {
            get { return (bool)GetValue(IsColumnTabStopProperty); }
            set { SetValue(IsColumnTabStopProperty, value); }
        }
        #endregion
        #region IsRequired
        /// <summary>
        /// <para>
        /// Id de propriété de la propriété de dépendance IsRequired
        /// </para>
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is required.
        /// </summary>
        /// <value><c>true</c> if this instance is required; otherwise, <c>false</c>.</value>
        public bool IsRequired
        {
            get { return (bool)GetValue(IsRequiredProperty); }
            set { SetValue(IsRequiredProperty, value); }
        }
        #endregion
        #endregion

        #region Internal methods

        /// <summary>
        /// Acts only on a pressed Space key. Any other input, including a key release or a
        /// non-keyboard event, returns at once and is not handled here. The event's original source
        /// is cast directly to DataGridCell.
        /// </summary>
        internal override void OnInput(InputEventArgs e)
        {
            if (IsSpaceKeyDown(e) == false) return; // There are other keydowns than Space key.

            // the code below is duplicated from the DataGridColumn class
            // and is applied here to be able to cancel events
            DataGridCell cell = (DataGridCell)e.OriginalSource;
            // An editing cell already holds a CommentBox as its editing element, so Space opens
            // its comment directly instead of restarting the edit.
            if (cell.IsEditing)
            {
                // the column is already in edit mode
                // we should delegate to the editing element
                ((CommentBox)cell.EditingElement).ShowComment();
            }
            else
            {
                // Passing the same key event to the edit lets PrepareCellForEdit see Space and
                // open the comment. One key press therefore both enters edit mode and shows the
                // comment.
                BeginEdit(e);
            }
        }

        /// <inheritdoc />
        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            // When NeedUpdateBindingExpression reports that no update is needed, the method
            // returns true without calling the base commit. The edit then counts as committed even
            // though nothing is written to the source.
            if (ExtendedDataGridUtils.NeedUpdateBindingExpression(editingElement))
            {
                // Met à jour la valeur des données dans la source
                return base.CommitCellEdit(editingElement);
            }

            return true;
        }

        /// <inheritdoc />
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            // The as-cast lets a non-CommentBox editing element skip the comment step and still
            // reach the base preparation.
            var commentBox = editingElement as CommentBox;
            if (commentBox != null)
            {
                if (IsSpaceKeyDown(editingEventArgs))
                {
                    commentBox.ShowComment();
                }
            }

            // The base preparation runs in every case, after the comment may already have been
            // shown.
            return base.PrepareCellForEdit(editingElement, editingEventArgs);
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // Display cells get a CommentBox carrying all the column bindings.
            // GenerateEditingElement reuses what the cell already holds rather than building a
            // second element.
            return GenerateCommentBox(cell);
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            // The descriptor scan runs only until it succeeds once; later editing cells skip it.
            // It reads the binding from cell.Content, the element GenerateElement placed in the
            // cell.
            if (!_isDefaultPropertiesInformed)
            {
                var content = cell.Content as FrameworkElement;

                // On commence par trouver l'expression binding qui permet de récupérer le contexte qu'on recherche (les PropertyDescription)
                // A noter que cette expression peut être une binding normale ou une bindingMulti (TimeSpanUpDown)
                var commentBinding = BindingOperations.GetBindingExpression(content, CommentBox.CommentProperty);
                if (commentBinding == null)
                {
                    var multiCommentBinding = BindingOperations.GetMultiBindingExpression(content, CommentBox.CommentProperty);
                    // S'il n'y a pas de binding simple alors c'est éventuellement qu'il s'agit d'une binding multiple (inutile de voir s'il s'agit d'une autre binding que celle-ci)
                    if (multiCommentBinding != null && multiCommentBinding.BindingExpressions.Count > 0)
                    {
                        // la première est nécessaire à la récollection des PropertyDescriptor
                        commentBinding = (BindingExpression)multiCommentBinding.BindingExpressions[0];
                    }
                }

                // If there is neither a single binding nor a multi-binding with at least one child
                // binding, nothing is filled and the flag stays false, so the next editing cell
                // tries again.
                if (commentBinding != null)
                {
                    InputPropertyDescriptor propertyDescriptor;
                    InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(commentBinding, out propertyDescriptor);

                    // A failed lookup leaves propertyDescriptor null, and a descriptor that is not
                    // an IValuePropertyDescriptor is ignored. In both cases the flag stays false.
                    if (propertyDescriptor != null)
                    {
                        // On renseigne de manière auto les propriétés non renseignées
                        // sinon elles seront renseignées à chaque nouvelle cellule
                        var valuePropertyDescriptor = propertyDescriptor as IValuePropertyDescriptor;
                        if (valuePropertyDescriptor != null)
                        {
                            if (!_isMaxLengthFilled)
                            {
                                // This assignment raises the MaxLength callback when the value
                                // differs, which also sets _isMaxLengthFilled. Example: with
                                // MaxLength still at its default 0 and a descriptor reporting 200,
                                // the column takes 200, and every CommentBox bound to MaxLength
                                // follows it.
                                MaxLength = valuePropertyDescriptor.MaxLength;
                            }

                            _isDefaultPropertiesInformed = true;
                        }
                    }
                }
            }

            // Returns the cell's current EditingElement instead of creating a new element.
            return cell.EditingElement;
        }

        #endregion

        #region Private methods

        private FrameworkElement GenerateCommentBox(DataGridCell cell)
        {
            // The cell is initialized through the shared utility before the box is created.
            ExtendedDataGridUtils.InitializeCellElement(cell, this);

            CommentBox commentBox = new CommentBox() {
                Height = ExtendedConst.DefaultGridHeightLine
            };
            
            // Each binding uses the column as Source and the registered property name as its path.
            // Each CommentBox therefore follows later changes to the column's value rather than
            // keeping a copy taken now.
            ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.MaxLengthProperty, new Binding(MaxLengthProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.IconEmptyProperty, new Binding(IconEmptyProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.IconFilledProperty, new Binding(IconFilledProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.TitleProperty, new Binding(TitleProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.ReadOnlyTitleProperty, new Binding(ReadOnlyTitleProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.DisplayModeProperty, new Binding(DisplayModeProperty.Name) { Source = this });

            //ResizeMode : Redimensionnement (aucun, coin uniquement, partout, coin agrandi) si la valeur a été positionée (cellule et non colonne)
            if (ReadLocalValue(ResizeModeProperty) != DependencyProperty.UnsetValue)
            {
                // ReadLocalValue yields UnsetValue when ResizeMode was never set on the column
                // itself, including when only the NoResize default applies. In that case no
                // binding is made and the CommentBox keeps its own ResizeMode.
                ExtendedDataGridUtils.ApplyBinding(commentBox, CommentBox.ResizeModeProperty, new Binding(ResizeModeProperty.Name) { Source = this });
            }

            ExtendedDataGridUtils.ApplyStyle(this, true, false, commentBox);

            // This overload receives the column itself rather than a Binding, and binds the box's
            // Comment property. GenerateEditingElement later reads that binding, single or multi,
            // back from the cell content.
            ExtendedDataGridUtils.ApplyBinding(this, commentBox, CommentBox.CommentProperty);

            // The cell's IsCellReadOnly value is turned into a right for the box: true gives
            // RightType.ReadOnly and false gives RightType.Update. The box's right therefore
            // follows the cell whenever that value changes.
            Binding overrideRightTypeBinding = new Binding()
            {
                Path = new PropertyPath(ExtendedDataGridHelper.IsCellReadOnlyProperty),
                Source = cell,
                Converter = new IsCellReadOnlyToRightTypeConverter()
            };
            ExtendedDataGridUtils.ApplyBinding(commentBox, FunctionManager.OverrideRightTypeProperty, overrideRightTypeBinding);

            return commentBox;
        }

        /// <summary>
        /// One-way converter used only by the right-type binding. ConvertBack throws
        /// NotSupportedException, so values must not flow back to the cell.
        /// </summary>
        private class IsCellReadOnlyToRightTypeConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The value is cast straight to bool, so the binding source must supply a boolean.
                return (bool)value ? RightType.ReadOnly : RightType.Update;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// True only for a KeyEventArgs whose key is Space and whose KeyStates include Down. A
        /// Space release, another key or a mouse event gives false. The bitwise test ignores other
        /// flags, so a pressed Space that also carries Toggled still counts.
        /// </summary>
        private static bool IsSpaceKeyDown(RoutedEventArgs e)
        {
            var keyEventArgs = e as KeyEventArgs;
            return keyEventArgs != null && (keyEventArgs.KeyStates & KeyStates.Down) == KeyStates.Down && keyEventArgs.Key == Key.Space;
        }

        #endregion

        #region IBindingOnUIModuleProvider Members

        /// <summary>
        /// Delegates to ExtendedDataGridUtils with the same arguments and adds nothing of its own.
        /// </summary>
        BindingOnUIModule IBindingOnUIModuleProvider.GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
        {
            return ExtendedDataGridUtils.GetBindingOnUIModule(dataLink, parameters);
        }

        #endregion

        #region IComponentFunction Members

        /// <summary>
        /// Maps the interface's Visibility onto the column's own Visibility, so a set goes through
        /// the metadata override registered in the static constructor.
        /// </summary>
        Visibility IComponentFunction.Visibility
        {
            get
            {
                return Visibility;
            }
            set
            {
                Visibility = value;
            }
        }

        void IComponentFunction.SetDefaultState()
        {
            ExtendedDataGridUtils.SetDefaultStateRight(this);
        }

        void IComponentFunction.UpdatedVisualRights(RightType rightType)
        {
            ExtendedDataGridUtils.UpdatedVisualRights(this, rightType);
        }
        #endregion

        #region IExtendedDataGridColumn members

        /// <summary>
        /// The explicit accessors forward subscriptions to the private event, so only code holding
        /// the column as IInternalExtendedDataGridColumn can subscribe.
        /// </summary>
        event EventHandler<ColumnVisibilityChangedEventArgs> IInternalExtendedDataGridColumn.VisibilityChanged
        {
            add
            {
                VisibilityChanged += value;
            }

            remove
            {
                VisibilityChanged -= value;
            }
        }

        private event EventHandler<ColumnVisibilityChangedEventArgs> VisibilityChanged;

        /// <summary>
        /// Raises VisibilityChanged with fresh arguments. When there are no subscribers the
        /// delegate is null and nothing happens.
        /// </summary>
        void IInternalExtendedDataGridColumn.OnVisibilityChanged()
        {
            if (VisibilityChanged != null)
            {
                VisibilityChanged(this, new ColumnVisibilityChangedEventArgs());
            }
        }

        /// <summary>
        /// Always false, whatever the cell or its state.
        /// </summary>
        public bool AuthorizesBeginEdit()
        {
            return false;
        }

        public bool CanUserDisplay
        {
            get
            {
                // This property and several below keep their values in dependency properties
                // declared on ExtendedDataGridHelper and set on this column instance.
                return (bool)GetValue(ExtendedDataGridHelper.CanUserDisplayProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.CanUserDisplayProperty, value);
            }
        }

        public bool CanCopyClipboard
        {
            get
            {
                return (bool)GetValue(ExtendedDataGridHelper.CanCopyClipboardProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.CanCopyClipboardProperty, value);
            }
        }
        
        /// <summary>
        /// A plain field rather than a dependency property, so it cannot be a binding target and
        /// raises no change notification.
        /// </summary>
        public BindingBase CellOverrideRightTypeBinding
        {
            get
            {
                return _cellOverrideRightTypeBinding;
            }
            set
            {
                _cellOverrideRightTypeBinding = value;
            }
        }

        /// <summary>
        /// An auto-property rather than a dependency property; nothing in this class applies it to
        /// the CommentBox.
        /// </summary>
        public Brush Foreground
        {
            get;
            set;
        }

        public bool IsCellReadOnly
        {
            get
            {
                return (bool)GetValue(ExtendedDataGridHelper.IsCellReadOnlyProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.IsCellReadOnlyProperty, value);
            }
        }

        public string Name
        {
            get
            {
                // Stored through ExtendedDataGridHelper. Because the class carries
                // RuntimeNameProperty("Name"), a XAML x:Name given to the column is written
                // through this property.
                return ExtendedDataGridHelper.GetName(this);
            }
            set
            {
                ExtendedDataGridHelper.SetName(this, value);
            }
        }

        public string LongHeader
        {
            get
            {
                return (string)GetValue(ExtendedDataGridHelper.LongHeaderProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.LongHeaderProperty, value);
            }
        }

        public TextWrapping HeaderTextWrapping
        {
            get
            {
                return (TextWrapping)GetValue(ExtendedDataGridHelper.HeaderTextWrappingProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.HeaderTextWrappingProperty, value);
            }
        }

        public string HeaderImageSource
        {
            get
            {
                return (string)GetValue(ExtendedDataGridHelper.HeaderImageSourceProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.HeaderImageSourceProperty, value);
            }
        }

        public HorizontalAlignment HeaderHorizontalAlignment
        {
            get
            {
                return (HorizontalAlignment)GetValue(ExtendedDataGridHelper.HeaderHorizontalAlignmentProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.HeaderHorizontalAlignmentProperty, value);
            }
        }

        public object ToolTip
        {
            get
            {
                // Backed by the ToolTipService attached property, set on the column object itself.
                return System.Windows.Controls.ToolTipService.GetToolTip(this);
            }
            set
            {
                System.Windows.Controls.ToolTipService.SetToolTip(this, value);
            }
        }

        public bool IsFrozenReadOnly
        {
            get
            {
                return (bool)GetValue(ExtendedDataGridHelper.IsFrozenReadOnlyProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.IsFrozenReadOnlyProperty, value);
            }
        }
        #region CanUserGroup
        public bool CanUserGroup
        {
            get
            {
                return (bool)GetValue(ExtendedDataGridHelper.CanUserGroupProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.CanUserGroupProperty, value);
            }
        }
        #endregion

        #region IsMarkedAsRequired
        public bool IsMarkedAsRequired
        {
            get
            {
                // HeaderProperty_Changed reads this value whenever Header changes, to decide
                // whether the header gets the asterisk form.
                return (bool)GetValue(ExtendedDataGridHelper.IsMarkedAsRequiredProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.IsMarkedAsRequiredProperty, value);
            }
        }

        #endregion IsMarkedAsRequired

        public Type ReadOnlyElementType
        {
            // Reports CommentBox as the read-only element type, matching the element
            // GenerateElement creates.
            get { return typeof(CommentBox); }
        }

        #region DisplayHeader
        public object DisplayHeader
        {
            get
            {
                return GetValue(ExtendedDataGridHelper.DisplayHeaderProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.DisplayHeaderProperty, value);
            }
        }
        #endregion

        #region ClipboardHeaderContent
        public object ClipboardHeaderContent
        {
            get
            {
                return GetValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty);
            }
            set
            {
                SetValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty, value);
            }
        }
        #endregion ClipboardHeaderContent

        /// <summary>
        /// Holds weak references, so listed cells can still be garbage collected, and an entry
        /// whose target was collected stays in the list until someone removes it. The collection is
        /// created once and exposed as is; only its contents change.
        /// </summary>
        public System.Collections.ObjectModel.Collection<WeakReference> Cells
        {
            get
            {
                return _cells;
            }
        }
        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();
        bool IExtendedDataGridColumn.CanUserSort
        {
            // Forwards to the base CanUserSort, so the interface and the column read and write the
            // same value.
            get => base.CanUserSort;
            set => base.CanUserSort = value;
        }
        #endregion

        #region IConvertedValueColumn Members

        object IConvertedValueColumn.GetConvertedValue(object value)
        {
            // The raw value is converted through ExtendedDataGridUtils with object as the target
            // type, and only the string form of the result is returned, so callers receive text.
            object convertedValue = value;
            // Conversion de la valeur dans la bonne unité d'affichage déclarée dans la ColumnParam
            convertedValue = ExtendedDataGridUtils.GetConvertedValue(convertedValue, this, typeof(object));
            return convertedValue.ToString();
        }

        object IConvertedValueColumn.GetConvertedValueWithoutFormat(object value)
        {
            // Unformatted conversion is not supported for this column and always throws.
            throw new NotSupportedException();
        }

        #endregion

        #region IDataReportProvider Members

        object IDataReportProvider.FormatDataReport(object value)
        {
            // Forwards the value to FormatData unchanged.
            return FormatData(value);
        }

        object IDataReportProvider.GetDataReport(object dataItem, DataReportTarget target)
        {
            // Maps the report target to a data export target before fetching the data for the
            // item.
            return GetData(dataItem, ExtendedDataGridUtils.ToDataExportTarget(target));
        }

        #endregion
    }
}
