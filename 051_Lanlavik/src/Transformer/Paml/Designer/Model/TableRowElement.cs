namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TableRowElement : VisualElementType
    {
        #region CTOR

        /// <summary>
        /// Initializes a new instance of the TableRowElement class.
        /// </summary>
        public TableRowElement()
        {
        }

        #endregion
    }
}
