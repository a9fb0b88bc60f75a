// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the text view. The stand-in edits the text in
// a plain text box and does not draw highlighting or markers itself: the view keeps the renderers
// and transformers registered on it and redraws its text area on request.
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.AvalonEdit.Rendering
{
    /// <summary>
    /// Context of the construction of the text runs of a visual line (given to highlighting brushes).
    /// </summary>
    public interface ITextRunConstructionContext
    {
    }

    /// <summary>
    /// Draws behind the text of the view.
    /// </summary>
    public interface IBackgroundRenderer
    {
    }

    /// <summary>
    /// Changes how the lines of the view are shown.
    /// </summary>
    public interface IVisualLineTransformer
    {
    }

    /// <summary>
    /// View of the text of a text area.
    /// </summary>
    public sealed class TextView
    {
        private readonly UIElement _owner;

        internal TextView(UIElement owner)
        {
            _owner = owner;
            BackgroundRenderers = new List<IBackgroundRenderer>();
            LineTransformers = new List<IVisualLineTransformer>();
        }

        public IList<IBackgroundRenderer> BackgroundRenderers { get; private set; }

        public IList<IVisualLineTransformer> LineTransformers { get; private set; }

        public void Redraw()
        {
            _owner.InvalidateVisual();
        }
    }
}
