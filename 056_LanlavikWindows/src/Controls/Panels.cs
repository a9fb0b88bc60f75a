using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    #region ExtendedColumnDefinition
    /// <summary>
    /// Defines the properties of a <see cref="Grid" /> column with default behaviors.
    /// </summary>
    public class ExtendedColumnDefinition : ColumnDefinition
    {
        #region Static things

        public static readonly DependencyProperty VisibleProperty;
        public static readonly DependencyProperty ExpandedProperty;
        public static readonly DependencyProperty MinWidthOnCollapsedProperty;

        /// <summary>
        /// The Width and MinWidth overrides apply only to this type, which is why the coerce
        /// callbacks can cast the object to ExtendedColumnDefinition without a check.
        /// </summary>
        static ExtendedColumnDefinition()
        {
            // Init the readonly dependency properties.
            VisibleProperty = DependencyProperty.Register("Visible", typeof(bool), typeof(ExtendedColumnDefinition), new PropertyMetadata(true, OnVisibleChanged));

            // Visible and Expanded both default to true, so a column with neither set keeps its
            // declared Width and MinWidth.
            ExpandedProperty = DependencyProperty.Register("Expanded", typeof(bool), typeof(ExtendedColumnDefinition), new PropertyMetadata(true, OnExpandedChanged));

            // This property has no change callback, so a new value reaches a collapsed column only
            // on the next Visible or Expanded change.
            MinWidthOnCollapsedProperty = DependencyProperty.Register("MinWidthOnCollapsed", typeof(double), typeof(ExtendedColumnDefinition), new PropertyMetadata(0.0));

            // Register custom coerce handlers to take advantage of the 
            // Expanded, MinWidthOnCollapsed and Visible properties.
            ColumnDefinition.WidthProperty.OverrideMetadata(
                typeof(ExtendedColumnDefinition), new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), null, CoerceWidth));

            // Width is coerced together with MinWidth; keeping only Width at 0 or Auto would let a
            // nonzero MinWidth still reserve space.
            ColumnDefinition.MinWidthProperty.OverrideMetadata(
                typeof(ExtendedColumnDefinition), new FrameworkPropertyMetadata(0.0, null, CoerceMinWidth));
        }

        /// <summary>
        /// Property setter
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <param name="nVisible">new value</param>
        public static void SetVisible(DependencyObject obj, bool nVisible)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }

            obj.SetValue(VisibleProperty, nVisible);
        }

        /// <summary>
        /// Property getter
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <returns>The value of the property.</returns>
        public static bool GetVisible(DependencyObject obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }

            return (bool)obj.GetValue(VisibleProperty);
        }

        /// <summary>
        /// Property setter - <see cref="ExpandedProperty"/>
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <param name="nExpanded">new value</param>
        public static void SetExpanded(DependencyObject obj, bool nExpanded)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }

            obj.SetValue(ExpandedProperty, nExpanded);
        }

        /// <summary>
        /// Property getter - <see cref="ExpandedProperty"/>
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <returns>The value of the property.</returns>
        public static bool GetExpanded(DependencyObject obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }

            return (bool)obj.GetValue(ExpandedProperty);
        }

        /// <summary>
        /// Custom on changed handler, in the <see cref="VisibleProperty"/>
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <param name="e">arguments</param>
        private static void OnVisibleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Cause the Size to be recalculated.
            obj.CoerceValue(ColumnDefinition.WidthProperty);
            // Coercion keeps the base value, so turning Visible back on restores the width that
            // was declared, not 0.
            obj.CoerceValue(ColumnDefinition.MinWidthProperty);
        }

        /// <summary>
        /// Custom on changed handler, in the <see cref="ExpandedProperty"/>
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <param name="e">arguments</param>
        private static void OnExpandedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Cause the Size to be recalculated(triggers CoerceWidth and CoerceMinWidth).
            obj.CoerceValue(ColumnDefinition.WidthProperty);
            obj.CoerceValue(ColumnDefinition.MinWidthProperty);
        }

        /// <summary>
        ///	Coerce value of the <see cref="ColumnDefinition.WidthProperty"/>.
        ///	When an Extended ColumnDefinition is invisible, its width is defined to 0.
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <param name="nValue">current value</param>
        /// <returns>The coerced <paramref name="nValue"/> value.</returns>
        private static object CoerceWidth(DependencyObject obj, object nValue)
        {
            object coercedValue;

            // Visible wins over Expanded. For example, with Visible = false the width is 0
            // whatever Expanded is; with Visible = true and Expanded = false it becomes Auto.
            if (((ExtendedColumnDefinition)obj).Visible)
            {
                // Keep the value when expanded, otherwise size the column to its content.
                coercedValue = ((ExtendedColumnDefinition)obj).Expanded ? nValue : GridLength.Auto;
            }
            else
            {
                coercedValue = new GridLength(0.0);
            }

            return coercedValue;
        }

        /// <summary>
        ///	Coerce MinWidthProperty.
        ///	When the current Extended ColumnDefinition is invisible,
        ///	its width is defined to 0, so the ColumnDefinition is considered invisible.
        /// </summary>
        /// <param name="obj">the object that exposes the property</param>
        /// <param name="nValue">current value</param>
        /// <returns>The coerced <paramref name="nValue"/> value.</returns>
        private static object CoerceMinWidth(DependencyObject obj, object nValue)
        {
            object coercedValue;

            // Mirrors CoerceWidth. For example, Visible = true, Expanded = false and
            // MinWidthOnCollapsed = 20 give MinWidth 20, while Visible = false gives 0 in every
            // case.
            if (((ExtendedColumnDefinition)obj).Visible)
            {
                // Keep the value when expanded, otherwise use the collapsed minimum width.
                coercedValue = ((ExtendedColumnDefinition)obj).Expanded ? nValue : ((ExtendedColumnDefinition)obj).MinWidthOnCollapsed;
            }
            else
            {
                coercedValue = 0.0;
            }

            return coercedValue;
        }
        #endregion

        /// <summary>
        /// Gets or sets whether the column is visible.
        /// </summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the column is expanded.
        /// </summary>
        public bool Expanded
        {
            get { return (bool)GetValue(ExpandedProperty); }
            set { SetValue(ExpandedProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum width of the column when it is collapsed.
        /// </summary>
        public double MinWidthOnCollapsed
        {
            get { return (double)GetValue(MinWidthOnCollapsedProperty); }
            set { SetValue(MinWidthOnCollapsedProperty, value); }
        }
    }
    #endregion

    #region ItemsButtons
    /// <summary>
    /// list to contain buttons
    /// </summary>
    public class ItemsButtonList : Lanlavik.Windows.UIControl
    {
        #region Fields
        /// <summary>
        /// Items accepts any enumerable so it can be bound; only an ItemCollection is counted by
        /// HasTwoOrMoreItems.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty =

                    // register
                    DependencyProperty.Register("Items", typeof(System.Collections.IEnumerable), typeof(ItemsButtonList),

                    // formatted to allow binding
                    new FrameworkPropertyMetadata(null, null));
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public ItemsButtonList()
        {
        }

        #region public Proporties
        /// <summary>
        /// <see cref="System.Collections.IEnumerable"/> to get or set the buttons
        /// </summary>
        public System.Collections.IEnumerable Items
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }


        public bool HasTwoOrMoreItems
        {
            get
            {
                // Any other IEnumerable, or null, makes this false even when it holds several
                // elements.
                ItemCollection items = Items as ItemCollection;
                return items!=null && items.Count > 1;
            }
        }
        #endregion
    }
    #endregion

    #region TableRowForDataGridColumnHelper
    /// <summary>
    /// Provides methods for TablePanel manipulation.
    /// </summary>
    internal static class TableRowForDataGridColumnHelper
    {
        /// <summary>
        /// Nothing is added when CreateTableRowForToolTip returns null, so the panel may hold fewer
        /// rows than the grid has columns.
        /// </summary>
        public static void AddTableRowAssociatedToTheColumnInTablePanel(Microsoft.Windows.Controls.DataGridColumn column, TablePanel tablePanel)
        {
            TableRow tableRow = CreateTableRowForToolTip(column);

            if (tableRow != null)
            {
                // initialize the visibility according to the column visibility
                System.Windows.Data.Binding columnVisibilityBinding = new System.Windows.Data.Binding()
                {
                    Source = column,
                    Path = new PropertyPath("Visibility"),
                    Mode = System.Windows.Data.BindingMode.OneWay,
                    Converter = new TableRowVisibilityConverter()
                };

                // The one-way binding makes the tooltip row follow the column's Visibility through
                // the converter, so a hidden column has its row hidden too.
                System.Windows.Data.BindingOperations.SetBinding(tableRow, UIElement.VisibilityProperty, columnVisibilityBinding);

                tablePanel.TableRows.Add(tableRow);
            }
        }

        #region Private function
        /// <summary>
        /// Returns null unless the column implements IDisplayDataColumn, supplies a type tooltip
        /// element, and has a non-empty Header or LongHeader.
        /// </summary>
        private static TableRow CreateTableRowForToolTip(Microsoft.Windows.Controls.DataGridColumn column)
        {
            TableRow tableRow = null;

            IDisplayDataColumn displayColumn = column as IDisplayDataColumn;

            if (displayColumn != null)
            {
                FrameworkElement columnTypeElement = displayColumn.PrepareTypeTooltip();
                if (columnTypeElement != null)
                {
                    // Create a TextBlock for the header
                    ExtendedTextBlock textBlock = new ExtendedTextBlock();

                    Lanlavik.Windows.ResourceStringExtension longHeaderResource;
                    string defaultLongHeader;

                    // look for LongHeader attached property by extended DataGrid
                    string optionalLongHeaderName = column.GetValue(ExtendedDataGridHelper.LongHeaderProperty) as string;

                    // if this header is not empty, or long header is given
                    if (column.Header != null && !string.IsNullOrEmpty(column.Header.ToString()) || !string.IsNullOrEmpty(optionalLongHeaderName))
                    {
                        // Header takes priority; LongHeader is used only when Header is null or
                        // its text is empty.
                        if (column.Header == null || string.IsNullOrEmpty(column.Header.ToString()))
                        {
                            // use the LongHeader content
                            longHeaderResource = Lanlavik.Windows.LocalizedResourceManager.GetIDResourceFrom(column, "LongHeader");
                            defaultLongHeader = optionalLongHeaderName;
                        }
                        else
                        {
                            // use the Header content
                            longHeaderResource = Lanlavik.Windows.LocalizedResourceManager.GetIDResourceFrom(column, "Header");
                            defaultLongHeader = column.Header.ToString();
                        }

                        // Without a resource entry the plain header text is shown as it is and is
                        // not localized.
                        if (longHeaderResource == null)
                        {
                            textBlock.Text = defaultLongHeader;
                        }
                        else
                        {
                            // Bind id of LongHeader to Text property
                            Lanlavik.Windows.ResourceStringOperations.SetResourceString(textBlock, TextBlock.TextProperty, longHeaderResource.Key, longHeaderResource.ResourcesSource);

                            // Update the text
                            textBlock.Text = textBlock.Text;
                        }

                        // Both cells are fixed at a height of 14 so that every tooltip row has the
                        // same compact height.
                        tableRow = new TableRow();

                        // set the smaller height as possible
                        textBlock.Height = 14;

                        // Add the header TextBlock to the TableRow
                        tableRow.Add(textBlock);

                        // force the height
                        columnTypeElement.Height = 14;

                        // Add to the table row
                        tableRow.Add(columnTypeElement);
                    }
                }
            }

            return tableRow;
        }
        #endregion
    }
    #endregion

    #region NavigatorButtonsToButtonVisibilityConverter
    /// <summary>
    /// Converter from navigator buttons to the visibility of a button.
    /// </summary>
    [System.Windows.Data.ValueConversion(typeof(NavigatorButtons), typeof(Visibility))]
    public class NavigatorButtonsToButtonVisibilityConverter : System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// values[0] and values[1] must both be NavigatorButtons, otherwise the casts throw.
        /// </summary>
        object System.Windows.Data.IMultiValueConverter.Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isVisible = false;

            NavigatorButtons navigatorButtons = (NavigatorButtons)values[0];
            NavigatorButtons flagButtons = (NavigatorButtons)values[1];

            string stringParameter = (string)parameter;

            System.Windows.Markup.ValueSerializer serializer = System.Windows.Markup.ValueSerializer.GetSerializerFor(navigatorButtons.GetType());

            // The parameter is parsed with the serializer for the runtime enum type; a string it
            // cannot convert raises ArgumentException rather than hiding the button.
            if (serializer.CanConvertFromString(stringParameter, null))
            {
                NavigatorButtons flagParameter = (NavigatorButtons)serializer.ConvertFromString(stringParameter, null);
                // Every flag named by the parameter must be present in both inputs. For example,
                // with values First|Next and First, "First" is visible but "Next" is collapsed.
                if ((navigatorButtons & flagParameter) == flagParameter && (flagButtons & flagParameter) == flagParameter)
                {
                    isVisible = true;
                }
            }
            else
            {
                throw new System.ArgumentException("parameter must be a NavigatorButtons type in string format");
            }

            // Special treatment for paste data in Excel button
            // depending on availability of export Excel application(and initialization of account if online)
            // else on the notepad fallback
            if (isVisible && object.Equals(stringParameter, "PasteInExcel"))
            {
                // This re-runs the availability checks on each conversion, including the online
                // connection check.
                isVisible = ExtendedDataGridExportManager.ExistsAvailableExportToExcelFramework(ExtendedDataGridExportManager.DefaultExportToExcelModes);

                if (!isVisible)
                {
                    isVisible = Windows.ApplicationBase.Current.UseNotepadIfExcelNotInstalled;
                }
            }

            return isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        object[] System.Windows.Data.IMultiValueConverter.ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
    #endregion

    #region NavigatorButtonsToMarginVisibilityConverter
    /// <summary>
    /// Converter from navigator buttons to the visibility margin to separate buttons.
    /// </summary>
    [System.Windows.Data.ValueConversion(typeof(NavigatorButtons), typeof(Visibility))]
    public class NavigatorButtonsToMarginVisibilityConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// A non-NavigatorButtons value makes the cast throw.
        /// </summary>
        object System.Windows.Data.IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            NavigatorButtons navigatorButtons = (NavigatorButtons)value;

            // Show margin between first-previous-next-last group and buttons of edit mode.
            if (((navigatorButtons & NavigatorButtons.First) == NavigatorButtons.First ||
                (navigatorButtons & NavigatorButtons.Previous) == NavigatorButtons.Previous ||
                (navigatorButtons & NavigatorButtons.Next) == NavigatorButtons.Next ||
                (navigatorButtons & NavigatorButtons.Last) == NavigatorButtons.Last) &&
                ((navigatorButtons & NavigatorButtons.Append) == NavigatorButtons.Append ||
                (navigatorButtons & NavigatorButtons.Post) == NavigatorButtons.Post ||
                (navigatorButtons & NavigatorButtons.Cancel) == NavigatorButtons.Cancel ||
                (navigatorButtons & NavigatorButtons.Delete) == NavigatorButtons.Delete)
                )
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        object System.Windows.Data.IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
    #endregion

    #region NavigatorSpacePresenter
    internal class NavigatorSpacePresenter : ContentControl
    {
        static NavigatorSpacePresenter()
        {
            SpaceProperty = DependencyProperty.Register("Space", typeof(double), typeof(NavigatorSpacePresenter), new PropertyMetadata(0.0));
            // Points the default style lookup at this type, so a style keyed by
            // NavigatorSpacePresenter is required for its template.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigatorSpacePresenter), new FrameworkPropertyMetadata(typeof(NavigatorSpacePresenter)));
        }

        public static readonly DependencyProperty SpaceProperty;
        public double Space
        {
            get { return (double)GetValue(SpaceProperty); }
            set { SetValue(SpaceProperty, value); }
        }
    }
    #endregion

    #region TextTypeHelper
    /// <summary>
    /// <see cref="TextType"/> helper
    /// </summary>
    internal static class TextTypeHelper
    {
        /// <summary>
        /// test: a text type is a number
        /// </summary>
        /// <param name="type"><see cref="TextType"/></param>
        /// <returns>True if <paramref name="type"/> is a number (double, decimal or integer</returns>
        public static bool IsNumber(TextType type)
        {
            return type == TextType.Decimal || type == TextType.Double || type == TextType.Integer;
        }
    }
    #endregion

    #region VideosToggleButton
    /// <summary>
    /// <see cref="ActionListToggleButton"/> that represent videos button
    /// </summary>
    public class VideosToggleButton : ActionListToggleButton
    {
        /// <summary>
        /// Image of the toggle button
        /// </summary>
        public override System.Windows.Media.ImageSource ActionListToggleButtonImage
        {
            // The resource key is used as it is; a missing or non-image resource yields null.
            get { return Windows.Themes.ThemeHelper.FindResource("Icone-2314B169") as System.Windows.Media.ImageSource; }
        }

        /// <summary>
        /// Tooltip of the toggle button
        /// </summary>
        public override string ActionListToggleButtonToolTip
        {
            get { return Lanlavik.FrameworkResources.Instance.GetString("Ribbon.Videos"); }
        }
    }
    #endregion
}
