namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class InputSettingsElement : ElementBase
    {
        /// <summary>
        /// Initializes a new instance of the InputSettingsElement class.
        /// </summary>
        public InputSettingsElement()
        {
        }
    }
}
