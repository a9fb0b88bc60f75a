namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class ValuesElement : ElementBase
    {
        /// <summary>
        /// Initializes a new instance of the ValuesElement class.
        /// </summary>
        public ValuesElement()
        {
        }
    }
}
