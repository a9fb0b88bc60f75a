/*
 * Abstract view base for parameter elements, accepting only element types deriving from
 * ParamBaseType.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class ParamBaseTypeView<TElement> : ElementBaseView<TElement> where TElement : ParamBaseType
    {
        protected ParamBaseTypeView() { }
    }
}
