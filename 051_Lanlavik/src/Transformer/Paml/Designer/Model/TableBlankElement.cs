namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TableBlankElement : ElementBase, IVisualElement
    {
        #region CTOR

        /// <summary>
        /// Initializes a new instance of the TableBlankElement class.
        /// </summary>
        public TableBlankElement()
        {
            Attributes.Add(new IntAttribute("ColumnSpan") { ParentElementName = "TableBlankElement" });
        }

        #endregion
    }
}
