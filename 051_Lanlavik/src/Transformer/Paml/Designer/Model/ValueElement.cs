using System;

namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class ValueElement : ValueType
    {
        /// <summary>
        /// Initializes a new instance of the ValueElement class.
        /// </summary>
        public ValueElement()
        {
        }
    }
}
