/*
 * Draws a highlight over a tree item in the item's adorner layer: a rounded box with the item's
 * icon and text, redrawn from a snapshot. Setting the attached Visible property to true finds the
 * adorner layer above the element, creates an instance and adds it. The layer and adorner are kept
 * in static fields so that setting Visible to false can remove the adorner. Only the most recently
 * added adorner is tracked, so only one highlight can be removed at a time. The constructor
 * captures the icon, text, font and brushes, and OnRender paints from those captured values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Media;
using Lanlavik;

namespace Lanlavik.Windows.Controls
{
    public class TreeViewHighLightedItem : Adorner
    {
        #region ATTACHED PROPS

        public static readonly DependencyProperty VisibleProperty = DependencyProperty.RegisterAttached("Visible", typeof(bool), typeof(TreeViewHighLightedItem),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(VisiblePropertyChanged)));

        public static bool GetVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(VisibleProperty);
        }


        public static void SetVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(VisibleProperty, value);
        }

        #endregion


        #region PROPS CHANGED HANDLERS

        private static AdornerLayer _adLayer;
        private static Adorner _oldAdorner;

        /// <summary>
        /// On true, walks up the visual tree and stops below the first AdornerDecorator. If none is
        /// found, it stops at the root, and the adorner layer is resolved from that last element.
        /// On false, it removes the single tracked adorner, if there is one.
        /// </summary>
        private static void VisiblePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                DependencyObject parent = o;
                DependencyObject lastParent = null;
                while (parent != null)
                {
                    if (parent is AdornerDecorator)
                    {
                        break;
                    }
                    lastParent = parent;
                    parent = VisualTreeHelper.GetParent(parent);
                }

                AdornerLayer adLayer = AdornerLayer.GetAdornerLayer(lastParent as Visual);

                UIElement elementToAdorn = o as UIElement;
                if (adLayer != null && elementToAdorn != null)
                {
                    TreeViewHighLightedItem adorner = new TreeViewHighLightedItem(elementToAdorn);
                    adLayer.Add(adorner);
                    // These fields are overwritten on each show, so an earlier adorner that is
                    // still in a layer is no longer reachable from here.
                    _adLayer = adLayer;
                    _oldAdorner = adorner;
                }
            }
            else
            {
                if (_oldAdorner != null)
                {
                    _adLayer.Remove(_oldAdorner);
                    _oldAdorner = null;
                }
            }
        }
        #endregion

        private ImageSource _imgSource = null;
        private readonly string _highLightedText = string.Empty;

        /// <summary>
        /// The icon source and text are copied once, from the first Image and TextBlock that
        /// ExtendedVisualTreeHelper.GetChildByType returns, so later changes to the item are not
        /// shown.
        /// </summary>
        public TreeViewHighLightedItem(UIElement adornedElement)
            : base(adornedElement)
        {
            if (adornedElement != null)
            {
                Image imgCurrent = ExtendedVisualTreeHelper.GetChildByType(typeof(Image), adornedElement) as Image;
                if (imgCurrent != null)
                {
                    _imgSource = imgCurrent.Source;
                }

                TextBlock txtBlock = ExtendedVisualTreeHelper.GetChildByType(typeof(TextBlock), adornedElement) as TextBlock;
                if (txtBlock != null)
                {
                    _highLightedText = txtBlock.Text;
                }
            }

            _foreground = new SolidColorBrush(Colors.Black);
            string fontName = FontHelper.ApplicationFontName;
            if (!string.IsNullOrEmpty(fontName))
            {
                _font = new Typeface(fontName);
            }

            double fontSizeAsDouble = -1;
            // A failed parse sets the out value to 0, which replaces the -1, so only a positive
            // parsed size is stored in _fontSize.
            double.TryParse(FrameworkResources.Instance.GetString("Parameters.FontSizeString"), out fontSizeAsDouble);
            if (fontSizeAsDouble > 0)
            {
                _fontSize = fontSizeAsDouble;
            }

            _brush = TryFindResource("LinearGradientBrush19") as LinearGradientBrush;
            _pen = new Pen(TryFindResource("ColorBrush20") as SolidColorBrush, 1);
            // Mouse input passes through the highlight to the tree item beneath it.
            IsHitTestVisible = false;
        }

        private readonly Brush _brush;
        private readonly Brush _foreground;
        private readonly Pen _pen;
        private readonly double _fontSize;
        private readonly Typeface _font;

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);


            FormattedText textKeyword = new FormattedText(
                                        _highLightedText,
                                        System.Globalization.CultureInfo.CurrentCulture,
                                        FlowDirection.LeftToRight,
                                        _font,
                                        _fontSize,
                                        _foreground);

            // The box is 20 high and 25 wider than the text, which leaves room for a 16-pixel icon
            // on the left.
            Rect rectangle = new Rect(3, -2, textKeyword.Width + 25, 20);
            drawingContext.DrawRoundedRectangle(_brush, _pen, rectangle, 3, 3);

            if (_imgSource != null)
            {
                double height = _imgSource.Height;
                double width = _imgSource.Width;
                double maxHeightOrWidth = 16;

                // Scales the image so its longer side is 16 and centres it along the shorter side.
                // Note that offX is applied to the vertical position and offY to the horizontal
                // one. For example, a 32x24 image gives a ratio of 2 and offX of 2, and is drawn
                // at (5, 2) with size 16x12. A 24x32 image gives offY of 2 and is drawn at (7, 0)
                // with size 12x16.
                double minDimRatio = width / maxHeightOrWidth;
                double offY = 0;
                double offX = (width - height) / 2 / minDimRatio;

                if (height > width)
                {
                    minDimRatio = height / maxHeightOrWidth;
                    offX = 0;
                    offY = (height - width) / 2 / minDimRatio;
                }

                drawingContext.DrawImage(_imgSource, new Rect(5 + offY, 0 + offX, width / minDimRatio, height / minDimRatio));
            }

            // The text starts at x = 25, after the icon. Its y is trunc(10) - trunc(textHeight/2)
            // - 4, so a 16-high text gives 10 - 8 - 4 = -2, which is level with the top of the
            // box.
            drawingContext.DrawText(textKeyword, new Point(rectangle.Left + 22, System.Math.Truncate(rectangle.Height / 2) - System.Math.Truncate(textKeyword.Height / 2) - 4));
        }
    }
}
