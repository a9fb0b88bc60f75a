/*
 * Shows and hides a coloured two-pixel border around a UI element by placing an adorner on that
 * element's adorner layer. The adorner is built on the first show and stored in an attached
 * property on the element, so later calls find and reuse it and only toggle its child's visibility
 * instead of stacking new adorners. Because it is reused, the border keeps the colour passed when
 * it was first created. Objects that are not UIElements, and elements with no adorner layer above
 * them, are left untouched.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml.Designer;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Outil permettant de jouer avec les différents décorateurs
    /// </summary>
    public static class ControlDecorationHelper
    {
        /// <summary>
        /// Attached string property whose default value is the empty string.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.RegisterAttached(
            "Description", typeof(string), typeof(ControlDecorationHelper), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Holds the adorner created for an element, so each element gets at most one adorner
        /// across show and clean calls; with no metadata it reads null until the first show.
        /// </summary>
        public static readonly DependencyProperty AdornerContainerProperty =
       DependencyProperty.RegisterAttached(
       "AdornerContainer", typeof(AdornerContainer), typeof(ControlDecorationHelper));

        internal static AdornerContainer GetAdornerContainer(DependencyObject obj)
        {
            return (AdornerContainer)obj.GetValue(AdornerContainerProperty);
        }

        internal static void SetAdornerContainer(DependencyObject obj, AdornerContainer value)
        {
            obj.SetValue(AdornerContainerProperty, value);
        }

        /// <summary>
        /// Afficher une décoration bordure sur l'objet.
        /// </summary>
        /// <param name="color"></param>
        public static void ShowResultByAdorner(DependencyObject obj, Color color)
        {
            UIElement uiElement = obj as UIElement;
            if (uiElement != null)
            {
                // GetAdornerLayer searches up the visual tree and returns null when no layer
                // exists, for example before the element is placed under an adorner decorator.
                AdornerLayer container = AdornerLayer.GetAdornerLayer(uiElement);
                if (container != null)
                {
                    AdornerContainer adorner = GetAdornerContainer(uiElement);
                    // Only the first show builds the border; later shows reuse it.
                    if (adorner == null)
                    {
                        // The border sits in a grid so that it stretches over the whole area the
                        // adorner arranges.
                        Grid grid = new Grid();
                        Border border = new Border { BorderThickness = new Thickness(2) };
                        SolidColorBrush brush = new SolidColorBrush(color);

                        border.BorderBrush = brush;
                        grid.Children.Add(border);

                        // Setting Child registers the grid as the adorner's visual child.
                        adorner = new AdornerContainer(uiElement) { Child = grid };

                        // Stored on the element before adding it to the layer, so the next show or
                        // clean call finds this same adorner.
                        SetAdornerContainer(uiElement, adorner);
                        container.Add(adorner);
                    }

                    // Reset on every show, whether the adorner is new or reused.
                    adorner.IsShowDataContext = false;
                    adorner.Child.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Nettoyer la décoration bordure sur l'objet
        /// </summary>
        public static void CleanResultByAdorner(DependencyObject obj)
        {
            UIElement uiElement = obj as UIElement;
            if (uiElement != null)
            {
                AdornerLayer container = AdornerLayer.GetAdornerLayer(uiElement);
                if (container != null)
                {
                    AdornerContainer adorner = GetAdornerContainer(uiElement);
                    // Hiding leaves the adorner in the layer so a later show only makes it visible
                    // again.
                    if (adorner != null)
                        adorner.Child.Visibility = Visibility.Hidden;
                }
            }
        }



        /// <summary>
        /// Adorner that hosts one child element and exposes it to WPF through VisualChildrenCount
        /// and GetVisualChild.
        /// </summary>
        internal class AdornerContainer : Adorner
        {
            UIElement child;

            public UIElement Child
            {
                get { return this.child; }
                set
                {
                    // Registers the child in the visual tree in place of the previous one.
                    if (this.child == value) return;
                    if (this.child != null) base.RemoveVisualChild(this.child);
                    base.AddVisualChild(value);
                    this.child = value;
                }
            }

            /// <summary>
            /// Reports 1 once a child is set and 0 before, which tells WPF whether to ask for index
            /// 0.
            /// </summary>
            protected override int VisualChildrenCount
            {
                get
                {
                    if (this.child != null)
                        return 1;
                    else
                        return 0;
                }
            }

            public AdornerContainer(UIElement adornedElement) : base(adornedElement)
            {
            }



            internal bool IsShowDataContext { get; set; }

            /// <summary>
            /// The child is arranged over the full final size, so the border outlines the whole
            /// adorned area.
            /// </summary>
            protected override Size ArrangeOverride(Size finalSize)
            {
                if (this.child != null)
                    this.child.Arrange(new Rect(finalSize));
                return finalSize;
            }

            /// <summary>
            /// Index 0 returns the child when there is one; every other request goes to the base
            /// class.
            /// </summary>
            protected override Visual GetVisualChild(int index)
            {
                if (index == 0 && this.child != null)
                    return this.child;
                else
                    return base.GetVisualChild(index);
            }
        }
    }
}
