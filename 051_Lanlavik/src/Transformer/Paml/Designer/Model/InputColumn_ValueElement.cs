/*
 * Empty ElementBase subtype; its constructor adds nothing to the attributes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class InputColumn_ValueElement : ElementBase
    {
        public InputColumn_ValueElement()
        {
        }
    }
}
