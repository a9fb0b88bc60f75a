/*
 * Abstract view base that narrows visual element views to PanelType elements.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class PanelTypeView<TElement> : VisualElementTypeView<TElement> where TElement : PanelType
    {
        protected PanelTypeView() { }
    }
}
