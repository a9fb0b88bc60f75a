/*
 * Scroll viewer that can be told to ignore the mouse wheel. HandlesMouseWheel defaults to true.
 * When it is false, OnMouseWheel skips the base handling: the viewer does not scroll and does not
 * mark the event handled, so the event keeps bubbling. IsScrollBarContextMenuOpened reports a flag
 * that the vertical scroll bar's ContextMenuOpening sets and its ContextMenuClosing clears.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedScrollViewer : ScrollViewer
    {
        private ScrollBar _verticalScrollBar;
        private bool _scrollBarContextMenuOpened = false;

        internal bool IsScrollBarContextMenuOpened()
        {
            return _scrollBarContextMenuOpened;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must provide PART_VerticalScrollBar as a ScrollBar; the menu handlers
            // are attached each time the template is applied.
            _verticalScrollBar = GetTemplateChild("PART_VerticalScrollBar") as ScrollBar;
            _verticalScrollBar.ContextMenuOpening += new ContextMenuEventHandler(_verticalScrollBar_ContextMenuOpening);
            _verticalScrollBar.ContextMenuClosing += new ContextMenuEventHandler(_verticalScrollBar_ContextMenuClosing);
        }

        private void _verticalScrollBar_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            _scrollBarContextMenuOpened = false;
        }

        private void _verticalScrollBar_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            _scrollBarContextMenuOpened = true;
        }

        public bool HandlesMouseWheel
        {
            get { return (bool)GetValue(HandlesMouseWheelProperty); }
            set { SetValue(HandlesMouseWheelProperty, value); }
        }

        public static readonly DependencyProperty HandlesMouseWheelProperty =
            DependencyProperty.Register("HandlesMouseWheel",
                typeof(bool), typeof(ExtendedScrollViewer),
                new UIPropertyMetadata(true));

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (HandlesMouseWheel)
            {
                base.OnMouseWheel(e);
            }
        }
    }
}
