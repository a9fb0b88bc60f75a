/*
 * ElementBase subtype; nothing is registered beyond what ElementBase provides.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class Input_ValueElement : ElementBase
    {
        public Input_ValueElement()
        {
        }
    }
}
