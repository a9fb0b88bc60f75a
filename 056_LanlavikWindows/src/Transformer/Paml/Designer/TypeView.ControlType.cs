/*
 * Non-generic view base that fixes the control view's element type to ControlType itself.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class ControlTypeView : ControlTypeView<ControlType>
    {
        protected ControlTypeView() { }
    }
}
