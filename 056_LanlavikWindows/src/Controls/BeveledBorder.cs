/*
 * Draws a Border whose top-right or top-left corner can be cut off by a straight slant, set
 * through the BevelDirection and BevelValue dependency properties. On every arrange,
 * ArrangeOverride rebuilds two frozen StreamGeometry objects: one for the area inside
 * BorderThickness, and one holding both the outer and the inner outline. When a bevel is set,
 * OnRender fills these cached geometries with BorderBrush and Background; otherwise the base
 * Border draws itself. GenerateBeveledGeometry traces each outline, and the Radii struct turns
 * CornerRadius and BorderThickness into per-edge corner extents.
 */
namespace Lanlavik.Windows.Controls {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Math = Lanlavik.Math;
    public class BeveledBorder : Border {
        /// <summary>
        /// Both properties are flagged AffectsArrange as well as AffectsRender because the cached
        /// geometries are rebuilt only in ArrangeOverride, so a render pass alone would redraw the
        /// old shape.
        /// </summary>
        public static readonly DependencyProperty BevelDirectionProperty = 
            DependencyProperty.Register("BevelDirection", typeof(BevelDirection), typeof(BeveledBorder),
                new FrameworkPropertyMetadata(BevelDirection.None,
                    FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Length cut from the top edge at the bevelled corner: with BevelDirection.Right and value
        /// 10 on a 100-wide rectangle, the top edge ends at x = 90.
        /// </summary>
        public static readonly DependencyProperty BevelValueProperty = 
            DependencyProperty.Register("BevelValue", typeof(double), typeof(BeveledBorder),
                new FrameworkPropertyMetadata(0.0,
                    FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Outer and inner outline in one geometry, filled with BorderBrush; null when the arranged
        /// size has zero width or height.
        /// </summary>
        private StreamGeometry _borderBeveledGeometry;
        /// <summary>
        /// Outline of the area inside BorderThickness, filled with Background; null when that area
        /// has zero width or height.
        /// </summary>
        private StreamGeometry _backgroundBeveledGeometry;
        public BevelDirection BevelDirection {
            get { return (BevelDirection)GetValue(BevelDirectionProperty); }
            set { SetValue(BevelDirectionProperty, value); }
        }
        public double BevelValue {
            get { return (double)GetValue(BevelValueProperty); }
            set { SetValue(BevelValueProperty, value); }
        }
        /// <summary>
        /// The cached geometries are used only for beveled shapes; a null brush or a null geometry
        /// just skips that fill.
        /// </summary>
        protected override void OnRender(DrawingContext dc) {
            if (BevelDirection != BevelDirection.None) {
                Brush background;
                if (_borderBeveledGeometry != null && ((background = BorderBrush) != null)) {
                    dc.DrawGeometry(background, null, _borderBeveledGeometry);
                }
                if ((_backgroundBeveledGeometry != null) && ((background = Background) != null)) {
                    dc.DrawGeometry(background, null, _backgroundBeveledGeometry);
                }
            } else {
                base.OnRender(dc);
            }
        }
        /// <summary>
        /// Geometry is rebuilt for any BevelDirection, None included, so the fields always match
        /// the latest size, CornerRadius and BorderThickness; finalSize is returned unchanged on
        /// every path.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize) {
            base.ArrangeOverride(finalSize);

            Rect outterRect = new Rect(finalSize);
            // For a 100 by 40 size with a uniform thickness of 2, the inner rectangle starts at
            // (2,2) and measures 96 by 36.
            Rect innerRect = HelperDeflateRect(outterRect, BorderThickness);

            Radii innerRadii = new Radii(CornerRadius, BorderThickness, false);
            if (!IsZero(innerRect.Width) && !IsZero(innerRect.Height)) {
                _backgroundBeveledGeometry = new StreamGeometry();
                using (StreamGeometryContext geometryContext = _backgroundBeveledGeometry.Open()) {
                    GenerateBeveledGeometry(geometryContext, innerRect, BevelDirection, BevelValue, innerRadii);
                }
                _backgroundBeveledGeometry.Freeze();
            } else {
                _backgroundBeveledGeometry = null;
            }
            if (!IsZero(outterRect.Width) && !IsZero(outterRect.Height)) {
                Radii outterRadii = new Radii(CornerRadius, BorderThickness, true);
                _borderBeveledGeometry = new StreamGeometry();
                using (StreamGeometryContext geometryContext = _borderBeveledGeometry.Open()) {
                    GenerateBeveledGeometry(geometryContext, outterRect, BevelDirection, BevelValue,
                        outterRadii);
                    // The inner outline is a second figure in the same geometry, so
                    // StreamGeometry's default even-odd fill leaves the overlap empty and
                    // BorderBrush paints only the band between the two outlines.
                    if (_backgroundBeveledGeometry != null) {
                        GenerateBeveledGeometry(geometryContext, innerRect, BevelDirection, BevelValue,
                            innerRadii);
                    }
                }
                _borderBeveledGeometry.Freeze();
                return finalSize;
            }
            _borderBeveledGeometry = null;
            _backgroundBeveledGeometry = null;

            return finalSize;
        }
        private static Rect HelperDeflateRect(Rect rt, Thickness thick) {
            return new Rect(rt.Left + thick.Left, rt.Top + thick.Top,
                Math.Max(0, (rt.Width - thick.Left) - thick.Right),
                Math.Max(0, (rt.Height - thick.Top) - thick.Bottom));
        }
        /// <summary>
        /// Appends one closed, filled figure to ctx that runs clockwise from the top edge, joining
        /// straight edges with elliptical arcs sized from radii and replacing the bevelled corner
        /// with a diagonal. Points are computed relative to the rectangle, then shifted by its
        /// position.
        /// </summary>
        private static void GenerateBeveledGeometry(StreamGeometryContext ctx, Rect rect, 
            BevelDirection bevelDirection, double bevelValue, Radii radii) {
            Point topLeft, topRight, rightTop, leftTop;
            switch (bevelDirection) {
                // The top edge stops bevelValue short of the right side and rightTop is placed on
                // rightBottom, so one line forms the slant: Width 100, Height 40, bevelValue 10
                // and BottomRight 0 give a line from (90, 0) to (100, 40).
                case BevelDirection.Right:
                    topLeft = new Point(radii.LeftTop, 0);
                    topRight = new Point(rect.Width - bevelValue, 0);
                    rightTop = new Point(rect.Width, rect.Height - radii.BottomRight);
                    leftTop = new Point(0, radii.TopLeft);
                    break;
                // Mirror of the right case: leftTop sits on bottomLeft, and the figure ends with a
                // line from there to (bevelValue, 0).
                case BevelDirection.Left:
                    topLeft = new Point(bevelValue, 0);
                    topRight = new Point(rect.Width - radii.RightTop, 0);
                    rightTop = new Point(rect.Width, radii.TopRight);
                    leftTop = new Point(0, rect.Height - radii.BottomLeft);
                    break;
                default:
                    topLeft = new Point(radii.LeftTop, 0);
                    topRight = new Point(rect.Width - radii.RightTop, 0);
                    rightTop = new Point(rect.Width, radii.TopRight);
                    leftTop = new Point(0, rect.Height - radii.BottomLeft);
                    break;
            }
            Point rightBottom = new Point(rect.Width, rect.Height - radii.BottomRight);
            Point bottomRight = new Point(rect.Width - radii.RightBottom, rect.Height);
            Point leftBottom = new Point(radii.LeftBottom, rect.Height);
            Point bottomLeft = new Point(0, rect.Height - radii.BottomLeft);

            // Both points move to one spot that splits the edge in proportion to the two radii:
            // LeftTop 30 and RightTop 30 on a 40-wide edge give 30 > 10, so both X values become
            // 30 / 60 * 40 = 20.
            if (topLeft.X > topRight.X) {
                // Radii do not fit in rectangle
                double middleWidth = radii.LeftTop /
                    (radii.LeftTop + radii.RightTop) * rect.Width;
                topLeft.X = middleWidth;
                topRight.X = middleWidth;
            }

            if (rightTop.Y > rightBottom.Y) {
                // Radii do not fit in rectangle
                double middleHeight = radii.TopRight /
                    (radii.TopRight + radii.BottomRight) * rect.Height;
                rightTop.Y = middleHeight;
                rightBottom.Y = middleHeight;
            }

            if (bottomRight.X < leftBottom.X) {
                // Radii do not fit in rectangle
                double middleWidth = radii.LeftBottom /
                    (radii.LeftBottom + radii.RightBottom) * rect.Width;
                bottomRight.X = middleWidth;
                leftBottom.X = middleWidth;
            }

            if (bottomLeft.Y < leftTop.Y) {
                // Radii do not fit in rectangle
                double middleHeight = radii.TopLeft /
                    (radii.TopLeft + radii.BottomLeft) * rect.Height;
                bottomLeft.Y = middleHeight;
                leftTop.Y = middleHeight;
            }

            // The overlap checks above compare against rect.Width and rect.Height, so they must
            // run before this shift.
            var offset = new Vector(rect.TopLeft.X, rect.TopLeft.Y);
            topLeft += offset;
            topRight += offset;
            rightTop += offset;
            rightBottom += offset;
            bottomRight += offset;
            leftBottom += offset;
            bottomLeft += offset;
            leftTop += offset;

            ctx.BeginFigure(topLeft, true, true);
            ctx.LineTo(topRight, true, false);

            // Arc radii are the distances from the true corner to the two points; if both are near
            // zero the arc is skipped and the corner stays sharp.
            double offset1 = rect.TopRight.X - topRight.X;
            double offset2 = rightTop.Y - rect.TopRight.Y;
            // A right bevel draws no top-right arc, because the line to rightBottom is the slanted
            // edge.
            if (bevelDirection != BevelDirection.Right) {
                if (!IsZero(offset1) || !IsZero(offset2)) {
                    ctx.ArcTo(rightTop, new Size(offset1, offset2),
                        0, false, System.Windows.Media.SweepDirection.Clockwise, true, false);
                }
                ctx.LineTo(rightBottom, true, false);
            } else {
                ctx.LineTo(rightBottom, true, true);
            }
            offset1 = rect.BottomRight.X - bottomRight.X;
            offset2 = rect.BottomRight.Y - rightBottom.Y;
            if (!IsZero(offset1) || !IsZero(offset2)) {
                ctx.ArcTo(bottomRight, new Size(offset1, offset2),
                    0, false, System.Windows.Media.SweepDirection.Clockwise, true, false);
            }
            ctx.LineTo(leftBottom, true, false);
            offset1 = leftBottom.X - rect.BottomLeft.X;
            offset2 = rect.BottomLeft.Y - bottomLeft.Y;
            if (!IsZero(offset1) || !IsZero(offset2)) {
                ctx.ArcTo(bottomLeft, new Size(offset1, offset2),
                    0, false, System.Windows.Media.SweepDirection.Clockwise, true, false);
            }
            ctx.LineTo(leftTop, true, false);
            offset1 = topLeft.X - rect.TopLeft.X;
            offset2 = leftTop.Y - rect.TopLeft.Y;
            // A left bevel replaces the top-left arc with the diagonal from leftTop back to
            // topLeft.
            if (bevelDirection != BevelDirection.Left) {
                if (!(IsZero(offset1) && IsZero(offset2))) {
                    ctx.ArcTo(topLeft, new Size(offset1, offset2), 0, false, System.Windows.Media.SweepDirection.Clockwise, true, false);
                }
            } else {
                ctx.LineTo(topLeft, true, true);
            }
        }
        /// <summary>
        /// Lets tiny rounding leftovers count as zero, so they skip arcs and empty geometries.
        /// </summary>
        private static bool IsZero(double value) {
            return System.Math.Abs(value) < 2.2204460492503131E-15;
        }
        /// <summary>
        /// Splits each corner radius into a horizontal and a vertical extent, because the two edges
        /// meeting at a corner can differ in thickness. Names starting with Left or Right are
        /// horizontal extents, those starting with Top or Bottom are vertical, and the two words
        /// name the corner.
        /// </summary>
        private struct Radii {
            internal Radii(CornerRadius radii, Thickness borders, bool outer) {
                double left = 0.5 * borders.Left;
                double top = 0.5 * borders.Top;
                double right = 0.5 * borders.Right;
                double bottom = 0.5 * borders.Bottom;
                // Half the adjacent thickness is added, but a zero radius stays zero so square
                // corners remain square: radius 4 with thickness 2 gives 5.
                if (outer) {
                    double num;
                    if (IsZero(radii.TopLeft)) {
                        LeftTop = TopLeft = num = 0;
                    } else {
                        LeftTop = radii.TopLeft + left;
                        TopLeft = radii.TopLeft + top;
                    }
                    if (IsZero(radii.TopRight)) {
                        TopRight = RightTop = num = 0;
                    } else {
                        TopRight = radii.TopRight + top;
                        RightTop = radii.TopRight + right;
                    }
                    if (IsZero(radii.BottomRight)) {
                        RightBottom = BottomRight = num = 0;
                    } else {
                        RightBottom = radii.BottomRight + right;
                        BottomRight = radii.BottomRight + bottom;
                    }
                    if (IsZero(radii.BottomLeft)) {
                        BottomLeft = LeftBottom = num = 0;
                    } else {
                        BottomLeft = radii.BottomLeft + bottom;
                        LeftBottom = radii.BottomLeft + left;
                    }
                } else {
                    // Half the thickness is subtracted instead and floored at 0: radius 4 with
                    // thickness 2 gives 3, and radius 1 with thickness 4 gives 0.
                    LeftTop = Math.Max(0, radii.TopLeft - left);
                    TopLeft = Math.Max(0, radii.TopLeft - top);
                    TopRight = Math.Max(0, radii.TopRight - top);
                    RightTop = Math.Max(0, radii.TopRight - right);
                    RightBottom = Math.Max(0, radii.BottomRight - right);
                    BottomRight = Math.Max(0, radii.BottomRight - bottom);
                    BottomLeft = Math.Max(0, radii.BottomLeft - bottom);
                    LeftBottom = Math.Max(0, radii.BottomLeft - left);
                }
            }
            internal double LeftTop;
            internal double TopLeft;
            internal double TopRight;
            internal double RightTop;
            internal double RightBottom;
            internal double BottomRight;
            internal double BottomLeft;
            internal double LeftBottom;
        }
    }
}
