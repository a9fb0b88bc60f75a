/*
 * Vertical panel that stacks children top to bottom at full width. Children without the attached
 * IsMaximized flag keep their desired height, while maximized children share the height left over,
 * smallest first, each capped at an even split of what remains. ArrangeOverride then stacks every
 * child by the DesiredSize left by measure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    public class TaskBarStackPanel : Panel
    {
        /// <summary>
        /// AffectsParentMeasure makes toggling the flag on a child re-run this panel's measure
        /// pass.
        /// </summary>
        public static readonly DependencyProperty IsMaximizedProperty = DependencyProperty.RegisterAttached("IsMaximized", typeof (bool), typeof (TaskBarStackPanel), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure));


        protected override Size MeasureOverride(Size availableSize)
        {
            var list = new List<UIElement>();
            var minHeight = 0.0;
            var height = 0.0;
            var maxaddWidth = 0.0;
            for(var i = 0; i < Children.Count; i++)
            {
                if ((bool)Children[i].GetValue(IsMaximizedProperty))
                {
                    Children[i].Measure(availableSize);
                    var j = 0;
                    // Insertion sort by desired height keeps the list ascending, so short
                    // maximized children are served before tall ones.
                    while( j < list.Count && list[j].DesiredSize.Height < Children[i].DesiredSize.Height)
                    {
                        j++;
                    }
                    list.Insert(j, Children[i]);
                }
                else
                {
                    Children[i].Measure(availableSize);
                    minHeight += Children[i].DesiredSize.Height;
                }
                maxaddWidth = Math.Max(maxaddWidth, Children[i].DesiredSize.Width);
            }
            var availableHeight = availableSize.Height - minHeight;
            maxaddWidth = Math.Min(maxaddWidth, availableSize.Width);
            if (list.Count > 0)
            {
                for(var i = 0; i < list.Count; i++)
                {
                    // Even share among the children not yet served: 300 left for 3 gives 100 each;
                    // a child wanting 60 takes 60, leaving 240 for two, 120 each. Math.Max keeps
                    // the share at 0 when fixed children already overflow.
                    var currentAvailableHeight = Math.Max(0, availableHeight / (list.Count - i));
                    var currentDesiredHeight = list[i].DesiredSize.Height;
                    if(currentDesiredHeight > currentAvailableHeight)
                    {
                        // Remeasuring at the cap makes DesiredSize, which ArrangeOverride reads,
                        // match the reduced height.
                        list[i].Measure(new Size(maxaddWidth, currentAvailableHeight));
                        currentDesiredHeight = currentAvailableHeight;
                    }
                    availableHeight -= currentDesiredHeight;
                    height += currentDesiredHeight;
                }
            }
            // Width is the widest child clamped to the available width; height is fixed children
            // plus the heights granted to maximized ones.
            return new Size(maxaddWidth, minHeight+height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Rect rect = new Rect();
            double y = 0;
            for (var i = 0; i < Children.Count; i++)
            {
                rect.Height = Children[i].DesiredSize.Height;
                rect.Width = finalSize.Width; 
                rect.X = 0;
                rect.Y = y;
                Children[i].Arrange(rect);
                y += rect.Height;
            }
            return finalSize;
        }

        public static bool GetIsMaximized(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsMaximizedProperty);
        }
        public static void SetIsMaximized(DependencyObject obj, bool value)
        {
            obj.SetValue(IsMaximizedProperty, value);
        }
    }
}
