/*
 * Lays out UI elements in rows and fixed-width columns. TableRow objects list the cells of each
 * row, and TableColumnDefinitions give each column a width and default alignments. The cells
 * themselves are children of the panel. MeasureOverride walks rows and columns side by side to
 * size each cell, stores each row's height on the row and totals the height. ArrangeOverride
 * repeats the same walk to place each cell inside its column span, with half-margins around it.
 * Cells that run past the last column are left out of layout and listed in a warning dialog, and
 * in dev mode the panel draws red grid lines through a Path it owns.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
    public class TablePanel : Panel
    {
        #region Fields

        /// <summary>
        /// Extra height, in pixels, given to CheckBox, TextBlock and RadioButton cells.
        /// MeasureOverride adds it to their desired height, and ArrangeOverride uses it as their
        /// top offset when they are top-aligned.
        /// </summary>
        internal const int _labelVerticalMargin = 3;

        /// <summary>
        /// Created on first access through TableColumnDefinitions, so layout code that reads the
        /// field directly must allow for null.
        /// </summary>
        private TableColumnDefinitionCollection _columnDefinitions;
        
        /// <summary>
        /// Number of columns a cell covers. The span loops start at 1, so the default 0 and the
        /// value 1 both mean a single column.
        /// </summary>
        public static readonly DependencyProperty ColSpanProperty = DependencyProperty.RegisterAttached("ColSpan", typeof(int), typeof(TablePanel), new UIPropertyMetadata(0));

        internal static readonly DependencyProperty iWidthProperty = DependencyProperty.RegisterAttached("iWidth", typeof(bool), typeof(TablePanel), new FrameworkPropertyMetadata(false));
        internal static readonly DependencyProperty iHAlignProperty = DependencyProperty.RegisterAttached("iHAlign", typeof(bool), typeof(TablePanel), new FrameworkPropertyMetadata(false));
        internal static readonly DependencyProperty iVAlignProperty = DependencyProperty.RegisterAttached("iVAlign", typeof(bool), typeof(TablePanel), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Created on first access through TableRows, and MeasureOverride and ArrangeOverride skip
        /// all rows while it is still null.
        /// </summary>
        private TableRowCollection _rows;

        /// <summary>
        /// Draws the debug grid lines. It is a child of the panel so that ArrangeOverride can
        /// arrange it over the whole panel area.
        /// </summary>
        private readonly Path myPath;
        /// <summary>
        /// Holds the debug line geometries. ArrangeOverride clears it and rebuilds it on each pass.
        /// </summary>
        private readonly GeometryGroup geoGroup;
        #endregion

        #region CTor

        public TablePanel()
        {
            myPath = new Path();
            // The Path is added before any row, so it is the first entry in Children, ahead of
            // every cell.
            Children.Add(myPath);

            geoGroup = new GeometryGroup();


            myPath.Stroke = Brushes.Red;
            myPath.StrokeThickness = 1;
        }
        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TableColumnDefinitionCollection TableColumnDefinitions
        {
            // Passes the panel to the collection, which keeps it as the owner of the columns.
            get
            {
                if (_columnDefinitions == null)
                {
                    _columnDefinitions = new TableColumnDefinitionCollection(this);
                }

                return _columnDefinitions;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TableRowCollection TableRows
        {
            get
            {
                // Passing the panel lets the collection set itself as Owner on each row it
                // receives, and that setter moves the row's cells into this panel's Children.
                if (_rows == null)
                {
                    _rows = new TableRowCollection(this);
                }
                return _rows;
            }
        }
        #endregion

        #region Attached to UIElement


        static TablePanel()
        {
            // Hooks dev-mode changes for this type only, so that turning dev mode on or off
            // switches the grid lines.
            DevModeHelper.IsDevModeProperty.OverrideMetadata(typeof(TablePanel), new FrameworkPropertyMetadata(IsDevModePropertyChanged));
        }

        private static void IsDevModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TablePanel tabPanel = sender as TablePanel;
            if (tabPanel != null)
            {
                // InvalidateVisual forces a new layout pass, so ArrangeOverride runs again and
                // either builds the debug lines or drops them.
                tabPanel.DebugMode = (bool) e.NewValue;
                tabPanel.InvalidateVisual();
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null element, and returns 0 when ColSpan was never
        /// set.
        /// </summary>
        [System.Windows.AttachedPropertyBrowsableForChildren]
        public static int GetColSpan(UIElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            return (int)element.GetValue(ColSpanProperty);
        }

        public static void SetColSpan(UIElement element, int value)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            element.SetValue(ColSpanProperty, value);
        }
        #endregion

        #region Margin properties

        /// <summary>
        /// Vertical gap between rows. Half of it goes above each visible row and half below, so
        /// with the default 4 each row is framed by 2 pixels on each side.
        /// </summary>
        public double VerticalMargin
        {
            get { return (double)GetValue(VerticalMarginProperty); }
            set { SetValue(VerticalMarginProperty, value); }
        }

        /// <summary>
        /// Horizontal gap between cells. Half of it goes on each side of a cell inside its column
        /// span, so cell content is narrower than its columns by the full value.
        /// </summary>
        public double HorizontalMargin
        {
            get { return (double)GetValue(HorizontalMarginProperty); }
            set { SetValue(HorizontalMarginProperty, value); }
        }

        #endregion

        #region MeasureOverride

        /// <summary>
        /// Desired width is the sum of all column widths, whatever the children ask for. Desired
        /// height is the sum of each non-collapsed row's tallest cell plus VerticalMargin per row.
        /// Hidden rows still count toward the height.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            // Collects one line per row whose cells or spans run past the last column. It stays
            // null while there is no error.
            string colSpanErrorList = null;

            double y = 0d;

            if (_rows != null)
            {
                for (int i = 0; i < _rows.Count; i++)
                {
                    // Collapsed rows are not measured and add no height. ArrangeOverride gives
                    // their cells an empty rectangle.
                    if (TableRows[i].Visibility != Visibility.Collapsed)
                    {
                        double maxRowHeight = 0d;

                        // Here k walks the row's cells and j walks the columns. They drift apart
                        // whenever a cell spans several columns.
                        int k = 0;
                        int j = 0;
                        int children = TableRows[i].Count;

                        // The loop stops at the last column, so any further cells in the row are
                        // never measured.
                        while (k < children && j < TableColumnDefinitions.Count())
                        {
                            UIElement child = TableRows[i][k];
                            FrameworkElement currentFrameworkElement = child as FrameworkElement;

                            //For border control Width is NaN.
                            if (currentFrameworkElement != null && Double.IsNaN(currentFrameworkElement.Width))
                            {
                                // Only elements whose Width is NaN get a computed width, and the
                                // result is written into Width itself. For example, with columns
                                // of 100 and 50, ColSpan 2 and the default margin 4, Width becomes
                                // 150 - 4 = 146.
                                currentFrameworkElement.Width = TableColumnDefinition.GetWidth(_columnDefinitions[j]);

                                for (int l = 1; l < GetColSpan(child) && j + l < _columnDefinitions.Count(); l++)
                                {
                                    currentFrameworkElement.Width += TableColumnDefinition.GetWidth(_columnDefinitions[j + l]);

                                }

                                // Subtracting only when the width is at least the margin keeps the
                                // width from going negative.
                                if (currentFrameworkElement.Width >= HorizontalMargin)
                                {
                                    currentFrameworkElement.Width -= HorizontalMargin;
                                }
                            }

                            // Moves j to the last column this cell spans. When the span reaches
                            // past the final column, it records the row and stops early.
                            for (int l = 1; l < GetColSpan(child); l++)
                            {
                                if (j + 1 >= _columnDefinitions.Count())
                                {
                                    colSpanErrorList += "- TableRow " + i.ToString(CultureInfo.InvariantCulture) +
                                        "\r\n";
                                    break;
                                }
                                j++;
                            }
                            // Each child is measured against the whole panel's available size, not
                            // against its column width.
                            child.Measure(availableSize);

                            Size currElementDimension = child.DesiredSize;

                            //For Checkbox to look good we need to have the same cell's height for them all so a margin is needed in the desiredHeight computing
                            CheckBox checkBox = child as CheckBox;
                            TextBlock textBlock = child as TextBlock;
                            RadioButton radioButton = child as RadioButton;

                            if (checkBox != null || textBlock != null || radioButton != null)
                            {
                                // Every branch, including default, adds the label margin. A
                                // 16-pixel TextBlock therefore counts as 19 whatever the column's
                                // vertical alignment.
                                switch (TableColumnDefinition.GetVerticalAlignment(_columnDefinitions[j]))
                                {
                                    case VerticalAlignment.Bottom:
                                    case VerticalAlignment.Top:
                                    case VerticalAlignment.Center:
                                    case VerticalAlignment.Stretch:
                                    default:
                                        currElementDimension.Height += _labelVerticalMargin;
                                        break;
                                }
                            }

                            // Calcul row's height.
                            if (k == 0)
                            {
                                // Adds the top half-margin once per row, before the first cell. A
                                // row with no cells never gets it and only receives the bottom
                                // half-margin below.
                                y += VerticalMargin / 2;
                            }

                            maxRowHeight = System.Math.Max(maxRowHeight, currElementDimension.Height);

                            k++;
                            j++;

                            // Two differents cases that can raise an exception :
                            // 1 - k < children, not enough columns for all children
                            // 2 - j >= _columnDefinitions.Count, not enough columns definitions (problem with colspan so (k != j))

                            if (k < children && j >= _columnDefinitions.Count())
                            {
                                // The cell just handled used up the last column while more cells
                                // remain in the row. Those remaining cells are dropped and the row
                                // is reported.
                                colSpanErrorList += "- TableRow " + i.ToString(CultureInfo.InvariantCulture) + 
                                    "\r\n";
                            }
                        }

                        // Kept on the row so that ArrangeOverride can position cells vertically
                        // without measuring them again.
                        TableRows[i].height = maxRowHeight;
                        
                        // With VerticalMargin 4 and a tallest cell of 19, this row adds 2 + 19 + 2
                        // = 23 to the total height.
                        y += maxRowHeight;
                        y += VerticalMargin / 2;
                    }
                }
            }

            // Sums the column widths. The sum is returned as the desired width, so columns of 100,
            // 50 and 80 give 230.
            double m_height = 0;
            if (_columnDefinitions != null)
            {
                for (int i = 0; i < _columnDefinitions.Count; i++)
                {
                    m_height += TableColumnDefinition.GetWidth(_columnDefinitions[i]);
                }
            }

            // The warning is skipped in the designer and shown only when at least one row was
            // reported.
            if (!DesignModeHelper.IsInDesignMode && !String.IsNullOrEmpty(colSpanErrorList))
            {
                DialogBox.WarningDispatched(
                    "Some Components couldn't be showned in TablePanel because there 's not enough TableColumns " +
                    "\r\n" +
                    colSpanErrorList);
            }

            return (new Size(m_height, y));
        }

        #endregion

        #region ArrangeOverride

        /// <summary>
        /// Arranges rows from the top, in the same order and with the same margins that
        /// MeasureOverride used. It relies on each row's height stored during measure. It then
        /// refreshes the debug geometry and always returns finalSize unchanged.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            geoGroup.Children.Clear();
       
            double accumulatedWidth = 0;
            double finalHeight = 0;

            if (_rows != null)
            {
                for (int i = 0; i < _rows.Count; i++)
                {
                    // In this method j walks the cells and k walks the columns, the reverse of
                    // MeasureOverride.
                    int j = 0;
                    int children = TableRows[i].Count;

                    //First We need to check if a function was associate to the tableRow and in this case
                    //we need to dispatch tje function level to all children which haven't a function level .
                    if (FunctionManager.GetMustRaiseFunctionWhenRendered(TableRows[i]) && !UIElementUtils.IsDefaultValue(TableRows[i], FunctionManager.FunctionProperty))
                    {
                        // When the row is flagged and carries a function, the row is refreshed,
                        // then every cell with no locally set function. Clearing the flag
                        // afterwards means this happens on one arrange pass only.
                        FunctionManager.RefreshComponent(TableRows[i]);
                        // raise the function on each children in parent's context
                        for (int k = 0; k < children; k++)
                        {
                            DependencyObject dependencyObjectChildren = TableRows[i][k];
                            if (dependencyObjectChildren != null && 
                                (dependencyObjectChildren.ReadLocalValue(FunctionManager.FunctionProperty) == DependencyProperty.UnsetValue))
                            {
                                FunctionManager.RefreshComponent(dependencyObjectChildren);
                            }
                        }
                        FunctionManager.SetMustRaiseFunctionWhenRendered(TableRows[i], false);
                    }

                    // Cells of collapsed rows are arranged into a zero-size rectangle at the
                    // origin, and the row takes no vertical space.
                    if (TableRows[i].Visibility == Visibility.Collapsed)
                    {
                        while (j < children)
                        {
                            UIElement child = TableRows[i][j];
                            var rectangle1 = new Rect
                                                    {
                                                        Location = new Point(0, 0),
                                                        Width = 0,
                                                        Height = 0
                                                    };

                            child.Arrange(rectangle1);
                            j++;
                        }
                    }
                    else
                    {
                        double accumulatedWidthByRow = 0;
                        int k = 0;

                        // Top half-margin for the row. It matches the half-margin added in
                        // MeasureOverride before the row's first cell.
                        finalHeight += VerticalMargin / 2;
                        while (j < children && k < _columnDefinitions.Count())
                        {
                            int currVerticalMargin = 0;
                            UIElement child = TableRows[i][j];
                            FrameworkElement currentFrameworkElement = child as FrameworkElement;

                            // Calculation of the column width
                            var desiredSize = new Size
                                                {
                                                    Width = TableColumnDefinition.GetWidth(_columnDefinitions[k]),
                                                    Height = child.DesiredSize.Height
                                                };

                            // Adds the widths of the extra spanned columns and leaves k on the
                            // last one. That last column supplies the alignment defaults used
                            // below.
                            for (int l = 1; l < GetColSpan(child) && k + 1 < _columnDefinitions.Count(); l++)
                            {
                                k++;
                                desiredSize.Width += TableColumnDefinition.GetWidth(_columnDefinitions[k]);
                            }

                            ComputeHorizontalAlignement(currentFrameworkElement, _columnDefinitions[k]);

                            // Left half-margin inside the cell's span.
                            accumulatedWidthByRow += HorizontalMargin / 2;
                            
                            VerticalAlignment vAlignment;
                            // A vertical alignment set on the element itself wins. Otherwise the
                            // column's default alignment applies.
                            if (currentFrameworkElement != null && !UIElementUtils.IsDefaultValue(currentFrameworkElement, FrameworkElement.VerticalAlignmentProperty))
                            {
                                vAlignment = currentFrameworkElement.VerticalAlignment;
                            }
                            else
                            {
                                vAlignment = TableColumnDefinition.GetVerticalAlignment(_columnDefinitions[k]);
                            }

                            switch (vAlignment)
                            {
                                case VerticalAlignment.Center:
                                    // The offset is cut to an integer. A row 24 high with a cell
                                    // 19 high gives (24 - 19) / 2 = 2.5, which becomes 2.
                                    currVerticalMargin = (int)((TableRows[i].height - desiredSize.Height) / 2);
                                    break;
                                case VerticalAlignment.Bottom:
                                    currVerticalMargin = (int)(TableRows[i].height - desiredSize.Height);
                                    break;
                                case VerticalAlignment.Stretch:
                                    // Stretched cells take the full row height and no offset.
                                    desiredSize.Height = TableRows[i].height;
                                    break;
                                default:
                                case VerticalAlignment.Top:
                                    CheckBox checkBox = child as CheckBox;
                                    RadioButton radioButton = child as RadioButton;
                                    TextBlock textBlock = currentFrameworkElement as TextBlock;

                                    // Top-aligned labels are pushed down by the same 3 pixels that
                                    // MeasureOverride added to their height.
                                    if (checkBox != null || textBlock != null || radioButton != null)
                                    {
                                        currVerticalMargin = _labelVerticalMargin;
                                    }

                                    break;
                            }

                            // With a 100-wide column and HorizontalMargin 4, the cell starts 2
                            // pixels into the column and is 96 wide. A span narrower than the
                            // margin gives width 0.
                            var finalRect = new Rect
                                                {
                                                    Location = new Point(accumulatedWidthByRow, finalHeight + currVerticalMargin),
                                                    Width = Math.Max(0, desiredSize.Width - HorizontalMargin),
                                                    Height = desiredSize.Height
                                                };

                            //We have to set height 0, on the element itself
                            if (TableRows[i].Visibility == Visibility.Hidden)
                            {
                                // Hidden rows still take their full height, as in MeasureOverride,
                                // but their cells get an empty rectangle so nothing shows.
                                var rectangle1 = new Rect
                                                    {
                                                        Location = new Point(0, 0),
                                                        Width = 0,
                                                        Height = 0
                                                    };
                                child.Arrange(rectangle1);
                            }
                            else
                            {
                                child.Arrange(finalRect);
                            }

                            // Moves past the cell and its right half-margin. In the example the x
                            // position goes from 2 to 2 + 96 + 2 = 100, exactly the column's right
                            // edge.
                            accumulatedWidthByRow += finalRect.Width + HorizontalMargin / 2;
                            if (accumulatedWidth < accumulatedWidthByRow)
                            {
                                accumulatedWidth = accumulatedWidthByRow;
                            }

                            j++;
                            k++;

                            // Debug mode draws a vertical line at the cell's right edge, through
                            // the top half-margin and the row height.
                            if (DebugMode)
                            {
                                geoGroup.Children.Add(new LineGeometry
                                {
                                    StartPoint = new Point(accumulatedWidthByRow, finalHeight),
                                    EndPoint = new Point(accumulatedWidthByRow, finalHeight + VerticalMargin / 2  + TableRows[i].height)
                                });
                            }
                        }

                        // Bottom half-margin, added before the row height. The running total still
                        // reaches the row's bottom edge.
                        finalHeight += VerticalMargin / 2;

                        finalHeight += TableRows[i].height;

                        if (DebugMode)
                        {
                            // Debug mode draws a horizontal line along the row's bottom, across
                            // the whole arranged width.
                            geoGroup.Children.Add(new LineGeometry
                            {
                                StartPoint = new Point(0, finalHeight),
                                EndPoint = new Point(finalSize.Width, finalHeight)
                            });
                        }
                    }
                }
            }

            // Turning debug mode off removes the lines by clearing the path's data.
            if (DebugMode)
            {
                myPath.Data = geoGroup;
            }
            else
            {
                myPath.Data = null;
            }

            // The Path is arranged at the origin and covers the full final size, so line
            // coordinates match the cells' coordinates.
            finalRect1.Width = finalSize.Width;
            finalRect1.Height = finalSize.Height;
            myPath.Arrange(finalRect1);

            return finalSize;
        }
        /// <summary>
        /// Reused on each pass to arrange the debug path. Its location stays at the origin.
        /// </summary>
        Rect finalRect1;

        /// <summary>
        /// Picks a cell's horizontal alignment. The order is the element's own value, then the
        /// column's value, then Left, except that TextBlocks default to Right. The chosen value is
        /// written back to the element when it had none of its own. For TextBlocks it is also
        /// copied to TextAlignment.
        /// </summary>
        private static void ComputeHorizontalAlignement(FrameworkElement currentFrameworkElement, TableColumnDefinition column)
        {
            TextBlock textBlock = currentFrameworkElement as TextBlock;

            if (currentFrameworkElement != null)
            {
                // TextBlocks default to Right and all other elements to Left.
                HorizontalAlignment hAlignment = (textBlock == null)
                                                     ? HorizontalAlignment.Left
                                                     : HorizontalAlignment.Right;
                if (!UIElementUtils.IsDefaultValue(currentFrameworkElement, FrameworkElement.HorizontalAlignmentProperty))
                {
                    hAlignment = currentFrameworkElement.HorizontalAlignment;
                }
                else
                {
                    if (!UIElementUtils.IsDefaultValue(column, TableColumnDefinition.HorizontalAlignmentProperty))
                    {
                        hAlignment = TableColumnDefinition.GetHorizontalAlignment(column);
                    }
                    // Writes the result back only when the element had no alignment of its own.
                    currentFrameworkElement.HorizontalAlignment = hAlignment;
                }

                // In case of TextBlock, horizontal alignment should be set on TextHorizontalAlignment, not on the TextBlock container.
                // Since there is no Dependancy Properties on TextBlock, this is done here.
                if (textBlock != null)
                {
                    switch (hAlignment)
                    {
                        case HorizontalAlignment.Center:
                            textBlock.TextAlignment = TextAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                            textBlock.TextAlignment = TextAlignment.Right;
                            break;
                        // TextAlignment has no stretch value, so Stretch is shown as left-aligned
                        // text.
                        case HorizontalAlignment.Stretch:
                            textBlock.TextAlignment = TextAlignment.Left;
                            break;
                        default:
                        case HorizontalAlignment.Left:
                            textBlock.TextAlignment = TextAlignment.Left;
                            break;
                    }
                }
            }
        }
        #endregion


        #region Dependency properties

        /// <summary>
        /// Both margins default to 4 pixels. Neither has a property-changed callback, so setting
        /// them does not trigger a new layout here.
        /// </summary>
        public static readonly DependencyProperty VerticalMarginProperty =
            DependencyProperty.Register("VerticalMargin", typeof(double), typeof(TablePanel), new UIPropertyMetadata(4d));

        public static readonly DependencyProperty HorizontalMarginProperty =
            DependencyProperty.Register("HorizontalMargin", typeof(double), typeof(TablePanel), new UIPropertyMetadata(4d));
        #endregion

        #region properties

        /// <summary>
        /// Set from the dev-mode property changed callback. ArrangeOverride reads it to decide
        /// whether to build grid lines.
        /// </summary>
        public bool DebugMode { get; set; }

        #endregion
        /// <summary>
        /// Reacts only to column width changes by asking for a new measure and arrange. Other
        /// properties are ignored.
        /// </summary>
        internal void NotifyPropertyChanged(DependencyProperty dependencyProperty)
        {
            if (dependencyProperty == TableColumnDefinition.WidthProperty)
            {
                InvalidateMeasure();
                InvalidateArrange(); // Ensure Arrange will be done after Measure
            }
        }
    }
}
