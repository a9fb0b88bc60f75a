/*
 * Shows an element's own ToolTip object beside the element when the attached Visible property
 * becomes true, and closes it when Visible becomes false. Opening places the tooltip to the right
 * of the element and gives it the layout transform of the window's first visual child. It then
 * raises the tooltip by an amount based on both heights and copies the element's icon into the
 * template's "ImageIcon" image. The opened tooltip is held only through a static WeakReference, so
 * CloseToolTip, which is also public, closes it only while it is still alive.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls
{
    public class TreeviewHighlightTooltip : ToolTip
    {
        #region ATTACHED PROPS

        public static readonly DependencyProperty VisibleProperty = DependencyProperty.RegisterAttached("Visible", typeof(bool), typeof(TreeviewHighlightTooltip),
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

        private static WeakReference _oldTooltip = null;

        /// <summary>
        /// Nothing happens if the element is not a FrameworkElement or its ToolTip is not a ToolTip
        /// instance, for example when it is a plain string. In those cases the previous weak
        /// reference is left unchanged.
        /// </summary>
        private static void VisiblePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (o is FrameworkElement)
                {
                    FrameworkElement element = (FrameworkElement)o;
                    object obj2 = element.ToolTip;
                    if (obj2 is ToolTip)
                    {
                        ToolTip toolTip = (ToolTip)obj2;
                        toolTip.PlacementTarget = element;
                        toolTip.Placement = PlacementMode.Right;

                        Window primaryWindow = Window.GetWindow(element);

                        if (primaryWindow != null)
                        {
                            // Copying this transform lets the tooltip match any scaling applied to
                            // the window's content.
                            FrameworkElement child = VisualTreeHelper.GetChild(primaryWindow, 0) as FrameworkElement;
                            if (child != null)
                            {
                                ((FrameworkElement)toolTip).LayoutTransform = child.LayoutTransform;
                            }
                        }

                        toolTip.IsOpen = true;
                        // The offset is computed after the tooltip has been opened. For an element
                        // 20 high and a tooltip 30 high, the offset is -(20 + 30) / 2 = -25.
                        toolTip.VerticalOffset = -(element.ActualHeight + ((FrameworkElement)toolTip).ActualHeight) / 2;
                        Image imgCurrent = ExtendedVisualTreeHelper.GetChildByType(typeof(Image), o) as Image;
                        if (imgCurrent != null)
                        {
                            Image img = toolTip.Template.FindName("ImageIcon", toolTip) as Image;
                            if (img != null)
                            {
                                img.Source = imgCurrent.Source;
                            }
                        }
                        // A weak reference lets the tooltip be collected, because this static
                        // field does not keep it alive.
                        _oldTooltip = new WeakReference(toolTip);
                    }
                }
            }
            else
            {
                CloseToolTip();
            }            
        }

        public static void CloseToolTip()
        {
            ToolTip oldTooltip = null;
            if (_oldTooltip != null && _oldTooltip.IsAlive)
            {
                oldTooltip = _oldTooltip.Target as ToolTip;
            }

            if (oldTooltip != null)
            {
                oldTooltip.IsOpen = false;
            }
        }
        #endregion
    }
}
