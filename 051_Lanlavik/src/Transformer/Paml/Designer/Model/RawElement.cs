/*
 * Element with no attributes of its own; the second constructor passes a name to the base.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class RawElement : ElementBase
    {
        public RawElement()
            : base()
        {

        }

        public RawElement(string name)
            : base(name)
        {

        }
    }
}
