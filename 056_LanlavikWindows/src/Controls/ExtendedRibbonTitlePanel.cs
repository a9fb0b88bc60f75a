using System;
using System.Windows;
using System.Windows.Media;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// An extended version of <see cref="RibbonTitlePanel"/> which enables "QuickAccessToolBarPlaceHolder" functionality.
    /// </summary>
    public class ExtendedRibbonTitlePanel : RibbonTitlePanel
    {
        /// <summary>
        /// Title element owned by this panel; it is added to Children and removed from it when
        /// replaced.
        /// </summary>
        private UIElement _title;

        /// <summary>
        /// Quick access bar element; ArrangeOverride and OnRender assume it sits at child index 0
        /// and the title at index 1, with contextual tab groups from index 2.
        /// </summary>
        private UIElement _qat;

        /// <summary>
        /// Initialize a new instance of <see cref="Lanlavik.Windows.Controls.ExtendedRibbonTitlePanel"/> class.
        /// </summary>
        public ExtendedRibbonTitlePanel()
            : base()
        {
        }

        /// <summary>
        /// Get or set a place holder for quick acces tool bar.
        /// </summary>
        public UIElement QuickAccessToolBarPlaceholder
        {
            get
            {
                return _qat;
            }
            set
            {
                // Setting the same instance again is a no-op, so the element is never added twice
                // to Children.
                if (_qat != value)
                {
                    // The old element is detached first so that Children never holds two
                    // placeholders of the same kind.
                    if (_qat != null)
                    {
                        Children.Remove(_qat);
                    }
                    _qat = value;
                    if (_qat != null)
                    {
                        Children.Add(_qat);
                    }
                }
            }
        }

        /// <summary>
        /// Get ribbon control where this panel is attached.
        /// </summary>
        private Ribbon Ribbon
        {
            get
            {
                // Null when the panel is not inside a Ribbon template; CalculatePosition then
                // returns 0 and MeasureOverride skips header sizing.
                return TemplatedParent as Ribbon;
            }
        }

        /// <summary>
        /// Get or set a place holder for title.
        /// </summary>
        public UIElement TitlePlaceholder
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    if (_title != null)
                    {
                        Children.Remove(_title);
                    }
                    _title = value;
                    if (_title != null)
                    {
                        Children.Add(_title);
                    }
                }
            }
        }

        /// <summary>
        /// Represents the method that will perform calculation for each element measurement and arrangement.
        /// </summary>
        /// <remarks>Copied from orginal <see cref="RibbonTitlePanel"/> class.</remarks>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            // Contextual headers are placed first, then the quick access bar at the left edge,
            // then the title after it.
            double contextTabHeaderWidth;
            double contextTabHeaderHeight;
            double contextTabHeaderX = 0;
            double contextTabHeaderY = 0;
            double minX = arrangeSize.Width;
            double maxX = 0;
            double normalTitleX;

            // Arrange context tabs first.
            for (int i = 2 /* Skip QAT and Title. */; i < Children.Count; i++)
            {
                RibbonContextualTabGroup contextualTabGroup = Children[i] as RibbonContextualTabGroup;
                if (contextualTabGroup == null)
                {
                    continue;
                }

                // Uses the width computed in MeasureOverride, so measure must run before arrange
                // for headers to get a nonzero width.
                contextTabHeaderWidth = Math.Max(0, contextualTabGroup.GetArrangeWidth());
                contextTabHeaderHeight = contextualTabGroup.DesiredSize.Height;

                double desiredX = CalculatePosition(contextualTabGroup);
                double arrangeX = Math.Max(0, desiredX - contextualTabGroup.Margin.Left); // Adjust position with actual ribbon tab margin.

                contextTabHeaderX = arrangeX;
                // Headers sit on the bottom edge of the panel: with height 30 and header height
                // 22, Y is 8.
                contextTabHeaderY = arrangeSize.Height - contextTabHeaderHeight;

                // The stored X is read back by OnRender to draw separators at the same place.
                contextualTabGroup.SetArrangeX(contextTabHeaderX);
                // One pixel is taken off the height, floored at 0 so a header shorter than 1 never
                // gets a negative size.
                contextualTabGroup.Arrange(new Rect(contextTabHeaderX, contextTabHeaderY, contextTabHeaderWidth, Math.Max(0, contextTabHeaderHeight - 1)));

                // Keep long headers that do not fit.
                if (contextTabHeaderWidth > 0)
                {
                    if (contextTabHeaderX < minX)
                    {
                        minX = contextTabHeaderX;
                    }

                    if ((contextTabHeaderX + contextTabHeaderWidth) > maxX)
                    {
                        maxX = contextTabHeaderX + contextTabHeaderWidth;
                    }
                }
            }
            // QAT, at left, vertically centered in titlePanel.
            double qatWidth = 0;
            if (_qat != null)
            {
                qatWidth = _qat.DesiredSize.Width;
                // Vertically centred: panel 30 high, bar 22 high gives Y = 4.
                _qat.Arrange(new Rect(0, 0.5 * (arrangeSize.Height - _qat.DesiredSize.Height), qatWidth, _qat.DesiredSize.Height));
            }

            // Title, vertically centered in titlePanel, and horizontally after QAT title.
            if (_title != null)
            {
                contextTabHeaderY = 0.5 * (arrangeSize.Height - _title.DesiredSize.Height);
                // The title starts at 40 unless a visible top quick access bar is wider; a bar 100
                // wide puts the title at 102.
                normalTitleX = 40; // Default value.

                if (IsQatDisplayedOnTop())
                {
                    normalTitleX = Math.Max(40, qatWidth + 2);
                }

                _title.Arrange(new Rect(normalTitleX, contextTabHeaderY, _title.DesiredSize.Width, _title.DesiredSize.Height));
            }

            // Forces OnRender after every arrange so separators follow the new header positions.
            InvalidateVisual();
            // This is the space used in our tab header area.
            return arrangeSize;
        }

        /// <summary>
        /// Returns the X of the group's first tab in this panel's coordinates, less the tab's left
        /// margin; 0 when the group has no tabs or there is no Ribbon.
        /// </summary>
        private double CalculatePosition(RibbonContextualTabGroup group)
        {
            double x = 0;

            if (group.Tabs.Count > 0 && Ribbon != null)
            {
                RibbonTab tab = group.Tabs[0];

                // Very ugly code to get left tab position
                GeneralTransform transform = tab.TransformToAncestor(Ribbon);
                // Tab origin goes into Ribbon space, then from Ribbon space into this panel's
                // space.
                GeneralTransform reverse = Ribbon.TransformToDescendant(this);
                Point p = new Point();
                p = transform.Transform(p);
                p = reverse.Transform(p);
                x = p.X - tab.Margin.Left; // Adjust position with ribbon tab margin.
            }

            return x;
        }

        /// <summary>
        /// Return the measurement size.
        /// </summary>
        /// <remarks>Copied from orginal <see cref="RibbonTitlePanel"/> class.</remarks>
        /// <param name="constraint">The constraint input.</param>
        /// <returns>Return the measurement size.</returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // Copied from RibbonTitlePanel.MeasureOverride, with specific adaptation for QAT place-holder at left, title in middle and context tab at right.

            Size titlePanelSize = new Size();

            // An empty panel asks for no space.
            if (Children.Count == 0)
            {
                return titlePanelSize;
            }

            double constrainedHeight = Math.Max(0, constraint.Height);
            double constrainedWidth = Math.Max(0, constraint.Width);

            // Width left for the quick access bar and title once headers are placed; it shrinks by
            // the start X of each header that keeps some width.
            double contextTabHeadersWidthAvailable = Math.Max(0, constraint.Width);

            // X of the last header measured; if positive, it caps the title width so the title
            // stays to the left of the headers.
            double minX = 0;

            // Castrate context tabs with contextual tab group headers now.
            for (int i = 0; i < Children.Count; i++)
            {
                RibbonContextualTabGroup contextualTabGroup = Children[i] as RibbonContextualTabGroup;
                if (contextualTabGroup != null)
                {
                    double arrangedWidth = 0;

                    // Since we measure twice, first pass was not yet arranged.
                    contextualTabGroup.SetArrangeWidth(0);
                    contextualTabGroup.SetArrangeX(0);

                    // Headers get no width when the Ribbon is missing or collapsed.
                    if (contextualTabGroup.GetDesiredWidth() > 0 && Ribbon != null && !Ribbon.IsCollapsed)
                    {
                        double desiredX = CalculatePosition(contextualTabGroup) - contextualTabGroup.Margin.Left; // Adjust position with ribbon tab margin.
                        arrangedWidth = Math.Max(0, contextualTabGroup.GetDesiredWidth());

                        // Handle negativ values. So It would make it in right container.
                        if (desiredX < 0)
                        {
                            // A header starting left of the panel is cut by the overflow: X of -10
                            // and width 80 give X 0 and width 70.
                            arrangedWidth = Math.Max(0, arrangedWidth + desiredX);
                            desiredX = 0;
                        }

                        // Handle overflow.
                        if ((desiredX + arrangedWidth) > constrainedWidth)
                        {
                            // A header running past the right edge is cut to fit: X 500, width 120
                            // and panel width 560 give width 60.
                            arrangedWidth = Math.Max(0, constrainedWidth - desiredX);
                        }

                        minX = desiredX;

                        // Keep long headers that do not fit.
                        if (arrangedWidth > 0)
                        {
                            if (desiredX < contextTabHeadersWidthAvailable)
                            {
                                contextTabHeadersWidthAvailable -= desiredX;
                            }
                        }

                        // Run measure here to know if we should show/hide the Tooltip based on if the Label is being truncated.
                        //   This should always succeed since desired width will always be at least the size we'd need to show the header (but more if we're also showing the tab's label).
                        contextualTabGroup.Measure(new Size(double.PositiveInfinity, constrainedHeight));
                        // Width the header would need with an unlimited constraint, before it is
                        // cut.
                        double desiredWidthWithLabels = contextualTabGroup.DesiredSize.Width;

                        // Hide/show tooltip.
                        contextualTabGroup.SetArrangeWidth(arrangedWidth);
                        contextualTabGroup.Measure(new Size(arrangedWidth, constrainedHeight));
                        // The tooltip shows only when the cut width is smaller than the full
                        // width, i.e. the label is truncated.
                        contextualTabGroup.SetShowLabelToolTip(MS.Internal.DoubleUtil.GreaterThan(desiredWidthWithLabels, contextualTabGroup.DesiredSize.Width));
                    }

                    titlePanelSize.Width += arrangedWidth;
                    titlePanelSize.Height = Math.Max(titlePanelSize.Height, contextualTabGroup.DesiredSize.Height);
                }
            }

            double qatWidth = 0;

            // QAT title
            if (_qat != null)
            {
                titlePanelSize = MeasureElement(titlePanelSize, _qat, contextTabHeadersWidthAvailable, constrainedHeight);
                qatWidth = _qat.DesiredSize.Width;
            }

            // Title
            if (_title != null)
            {
                double titleConstraintWidth = contextTabHeadersWidthAvailable;
                if (minX > 0)
                {
                    // With headers starting at 300 and 500 free, the title gets at most 300.
                    titleConstraintWidth = Math.Min(contextTabHeadersWidthAvailable, minX);
                }

                if (IsQatDisplayedOnTop())
                {
                    // A top quick access bar eats into the title space; the result is floored at
                    // 0.
                    titleConstraintWidth = Math.Max(0, titleConstraintWidth - qatWidth);
                }

                double arrangedTitleConstraintWidth = Math.Max(0, titleConstraintWidth);
                titlePanelSize = MeasureElement(titlePanelSize, _title, arrangedTitleConstraintWidth, constrainedHeight);
            }

            // We can still fit something...
            titlePanelSize.Width = Math.Min(titlePanelSize.Width, constrainedWidth);
            return titlePanelSize;
        }

        /// <summary>
        /// Check if QAT element is displayed above or below ribbon.
        /// </summary>
        /// <returns>Return <c>true</c> if QAT is displayed on top, else <c>false</c>.</returns>
        private bool IsQatDisplayedOnTop()
        {
            // Returns false if _qat is null or is not a ContentPresenter, or when the panel is not
            // inside a Ribbon.
            System.Windows.Controls.ContentPresenter presenter = _qat as System.Windows.Controls.ContentPresenter;
            RibbonQuickAccessToolBar qat = presenter != null ? presenter.Content as RibbonQuickAccessToolBar : null;
            return Host.UIManager.Instance.IsQATEnabled && qat != null && qat.HasItems && Ribbon != null && Ribbon.ShowQuickAccessToolbarOnTop;
        }

        /// <summary>
        /// Helper function to measure an element with a given constraint width and height.
        /// </summary>
        /// <param name="titlePanelSize">Ribbon title panel size.</param>
        /// <param name="element">Element to measure.</param>
        /// <param name="constraintWidth">Constraint width to user.</param>
        /// <param name="constraintHeight">Constraint height to user.</param>
        /// <returns>Return new title panel size.</returns>
        private static Size MeasureElement(Size titlePanelSize, UIElement element, double constraintWidth, double constraintHeight)
        {
            // Element measure runs first, so DesiredSize is up to date when its width and height
            // are added.
            element.Measure(new Size(constraintWidth, constraintHeight));
            titlePanelSize = AddMeasure(titlePanelSize, element.DesiredSize);

            return titlePanelSize;
        }

        /// <summary>
        /// Helper function to add new size to title panel.
        /// </summary>
        /// <param name="titlePanelSize">Ribbon title panel size.</param>
        private static Size AddMeasure(Size titlePanelSize, Size elementSize)
        {
            // Widths add up side by side; height takes the tallest element.
            titlePanelSize.Width += elementSize.Width;
            titlePanelSize.Height = Math.Max(titlePanelSize.Height, elementSize.Height);
            return titlePanelSize;
        }

        /// <summary>
        /// Provides a common entry point for drawing tasks that occur in a <see cref="RibbonTitlePanel"/>.
        ///   This function creates a drawing context to display the contents of the <see cref="RibbonTitlePanel"/> for presentation.
        ///   This function resets the Background, calls RenderTitle to draw the application title, and draws the Foreground.
        /// </summary>
        /// <remarks>Copied from orginal <see cref="RibbonTitlePanel"/> class.</remarks>
        /// <param name="dc">The drawing context to draw into.</param>
        protected override void OnRender(DrawingContext dc)
        {
            bool shouldShowContextualSeparators = true;

            // A theme may switch separators off; without the resource they are drawn.
            object containsHasBorderLinesValue = Themes.ThemeHelper.FindResource("ContextualRibbonTabTitleHasBorderLines");
            if (containsHasBorderLinesValue != null)
            {
                shouldShowContextualSeparators = (bool)containsHasBorderLinesValue;
            }

            if (shouldShowContextualSeparators)
            {
                double x = 0;

                // Look for context tabs headers.
                Brush separatorBrush = (Brush)FindResource(RibbonSkinResources.RibbonContextualTabSeparatorBrushKey);
                Pen separatorPen = new Pen(separatorBrush, 1);

                // Same index rule as ArrangeOverride: headers start at child 2.
                for (int i = Children.Count, childIndex = 2; childIndex < i; childIndex++)
                {
                    RibbonContextualTabGroup contextualTabGroup = Children[childIndex] as RibbonContextualTabGroup;
                    if (contextualTabGroup == null)
                    {
                        continue;
                    }

                    double desiredX = contextualTabGroup.GetArrangeX();
                    // The margin is taken off the stored X a second time, on top of the
                    // subtraction already done when it was stored in ArrangeOverride.
                    double arrangeX = Math.Max(0, desiredX - contextualTabGroup.Margin.Left); // Adjust position with actual ribbon tab margin.
                    x = arrangeX;

                    // Draw separator
                    if (contextualTabGroup.GetArrangeWidth() > 0)
                    {
                        if (dc == null)
                        {
                            throw new ArgumentNullException(nameof(dc));
                        }
                        // The left separator runs 22 pixels below the panel, down into the tab
                        // row.
                        dc.DrawLine(separatorPen, new Point(x, 0), new Point(x, ActualHeight + 22));

                        GeometryGroup gg = new GeometryGroup();
                        // The right edge is drawn at the cut width inside the panel and at the
                        // full desired width in the 22-pixel strip below it.
                        gg.Children.Add(new LineGeometry(new Point(x + contextualTabGroup.GetArrangeWidth(), 0), new Point(x + contextualTabGroup.GetArrangeWidth(), ActualHeight)));
                        gg.Children.Add(new LineGeometry(new Point(x + contextualTabGroup.GetDesiredWidth(), ActualHeight), new Point(x + contextualTabGroup.GetDesiredWidth(), ActualHeight + 22)));

                        dc.DrawGeometry(null, separatorPen, gg);
                    }
                }

                // The base rendering runs only when separators are enabled.
                base.OnRender(dc);
            }
        }
    }
}
