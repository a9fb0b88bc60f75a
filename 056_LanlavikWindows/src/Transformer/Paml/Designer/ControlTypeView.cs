/*
 * Abstract view base that narrows visual element views to ControlType elements.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class ControlTypeView<TElement> : VisualElementTypeView<TElement> where TElement : ControlType
    { 
        protected ControlTypeView() { }
    }
}
